/*
 * Keeps a cache of appliances in step with the devices the repository manages, for callers that
 * register change handlers. Observe records which actions and properties each handler wants, asks
 * the repository for polling, and puts the appliance identifier on a bounded queue. A long-running
 * consumer takes identifiers off that queue one at a time under a semaphore. For each one it works
 * out which variables are needed, reads them from the cloud into a fresh Jint engine, runs the
 * transformers, and then evaluates the observed action and property conditions into the cache.
 * Repository change callbacks put identifiers back on the queue, so each device change leads to
 * another evaluation, while the Execute methods send writes through a new cloud connection.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Jint;
using Torrito.Core.Appliances.Extensions;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.ApplianceSpecification;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.Model;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.DomainMapping;
using Torrito.Core.DomainMapping.Extensions;
using Torrito.Core.Model;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Exceptions;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Torrito.Core.Structures;
using Torrito.Core.Utils;
using Torrito.Logging;

namespace Torrito.Core.Appliances
{
    /// <summary>
    /// Constructing an instance starts the background consumer. The observer bookkeeping is kept in
    /// two places: observer ids in the appliance's name maps, and appliance and id pairs in
    /// _observerIdentifiers.
    /// </summary>
    internal class ApplianceService : IApplianceService, IDisposable
    {
        /// <summary>
        /// Exposes the cache's own dictionary, so entries the consumer adds or updates show up here
        /// and raise its change notifications.
        /// </summary>
        public ObservableDictionary<string, Appliance> Appliances => ApplianceCache.Appliances;
        private IApplianceCache ApplianceCache { get; } = new ApplianceCache();
        /// <summary>
        /// Serves as the capacity of the queue and as the limit at which AddToPipeline stops
        /// adding.
        /// </summary>
        private const int MaxAppliancesCount = 64;

        /// <summary>
        /// Queue of appliance identifiers waiting for evaluation. It is created with a bounded
        /// capacity, so Add would block once it holds 64 items, and AddToPipeline checks the count
        /// first to avoid that.
        /// </summary>
        private readonly BlockingCollection<string> _pipeline = new BlockingCollection<string>(MaxAppliancesCount);
        /// <summary>
        /// A count of one lets only one evaluation run at a time in ConsumerAsync.
        /// </summary>
        private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Keys are the appliance identifier, a slash and the observer id; the value is the
        /// appliance identifier. RemoveObserver counts the values to tell whether the last observer
        /// of an appliance is leaving.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> _observerIdentifiers = new ConcurrentDictionary<string, string>();
        private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

        private readonly IRestClient _restClient;
        private readonly IDeviceRepository _deviceRepository;
        
        private ApplianceLogger ApplianceLogger { get; } = new ApplianceLogger();

        /// <summary>
        /// The consumer is started here, before any Observe call, and waits on the empty queue
        /// until the first identifier is added.
        /// </summary>
        internal ApplianceService(IDeviceRepository deviceRepository, IRestClient restClient)
        {
            _restClient = restClient;
            _deviceRepository = deviceRepository;

            Task.Factory.StartNew(
                ConsumerAsync, _cancellationTokenSource.Token,
                TaskCreationOptions.LongRunning,
                TaskScheduler.Default);
        }

        /// <summary>
        /// Throws ArgumentException when the repository has no device for the identifier. Otherwise
        /// it returns the cached appliance with the handler attached. The handler's observer id is
        /// added to every action and property it asked for, or to all of them in the spec when
        /// neither filter is given.
        /// </summary>
        public Appliance Observe(string identifier, PropertyChangedEventHandler propertyChanged,
            HashSet<PropertyName> propertyNames = null,
            HashSet<ActionName> actionNames = null)
        {
            var managedDevice = _deviceRepository.GetManagedDevice(identifier);
            if (managedDevice?.Device == null)
            {
                throw new ArgumentException();
            }

            var device = managedDevice.Device;
            // The id is computed from the handler, so later calls with the same handler, including
            // RemoveObserver, find the same id.
            var observerIdentifier = AddObserverIdentifier(identifier, propertyChanged);

            var appliance = ApplianceCache.CreateOrGetAppliance(identifier, device.DeviceIdentification.DeviceType);
            appliance.PropertyChanged += propertyChanged;

            // A null spec is allowed here. Both branches below then add only names and no
            // definitions, and the consumer later logs a missing spec for this identifier.
            var appSpec = AppSpecService.Instance.GetAppSpecFor(device);

            //Add all Actions and Properties if no filter is set
            if (actionNames == null && propertyNames == null)
            {

                // With no spec or no section, these selectors yield null and an empty sequence is
                // passed instead, so nothing is added for the missing section.
                appliance = AddToObservedActionNames(appliance, observerIdentifier, appSpec?.DeviceFunctions?.Actions?.Select((a) => a.Key) ?? Enumerable.Empty<ActionName>());
                appliance = AddToObservedActions(appliance, observerIdentifier, appSpec?.DeviceFunctions?.Actions?.Select((a) => a.Value) ?? Enumerable.Empty<DeviceAction>());

                appliance = AddToObservedPropertyNames(appliance, observerIdentifier, appSpec?.DeviceFunctions?.Properties?.Select((p) => p.Key) ?? Enumerable.Empty<PropertyName>());
                appliance = AddToObservedProperties(appliance, observerIdentifier, appSpec?.DeviceFunctions?.Properties?.Select((p) => p.Value) ?? Enumerable.Empty<Property>());

            }
            else
            {
                //Filter added
                if (actionNames?.Any() == true)
                {
                    // The names are added as the caller gave them, even when the spec has no such
                    // action. Only the definitions are limited to what the spec holds, so a name
                    // can be observed without a DeviceAction behind it.
                    appliance = AddToObservedActionNames(appliance, observerIdentifier, actionNames);
                    var actions = appSpec?.DeviceFunctions?.Actions?.Where((a) => actionNames.Contains(a.Key))?.Select((kv) => kv.Value).ToList() ?? new List<DeviceAction>();
                    appliance = AddToObservedActions(appliance, observerIdentifier, actions);
                }

                if (propertyNames?.Any() == true)
                {
                    appliance = AddToObservedPropertyNames(appliance, observerIdentifier, propertyNames);
                    var properties = appSpec?.DeviceFunctions?.Properties?.Where((p) => propertyNames.Contains(p.Key))?.Select((kv) => kv.Value).ToList() ?? new List<Property>();
                    appliance = AddToObservedProperties(appliance, observerIdentifier, properties);
                }
            }

            // Cleared here and rebuilt by UpdateVariables on the consumer's next pass for this
            // appliance.
            appliance.ObservedVariableNames = null;

            // Polling stays requested while any property or action name has an observer. For
            // example, a call with two empty filter sets adds nothing, so on a new appliance
            // polling is switched off.
            _deviceRepository.RequestsPollingUpdates(
                identifier,
                (appliance?.ObservedPropertyNames?.Any() == true) || (appliance?.ObservedActionNames?.Any() == true));

            // Contains scans the queued items, so an identifier already waiting is not queued
            // twice for the same first evaluation.
            if (!_pipeline.Contains(identifier))
            {
                AddToPipeline(identifier);
            }
            
            // From here on, every device change reported by the repository puts this appliance
            // back on the queue through OnPropertyChanged.
            _deviceRepository.AddObserver(identifier, OnPropertyChanged);

            ApplianceLogger.Log(Severity.INFO, identifier, $"Registered Observer: {observerIdentifier}");
            PrintObservers();

            return appliance;
        }

        /// <summary>
        /// Makes sure the appliance holds an instance of the model type, then registers the
        /// observer as the untyped overload does. The model must have a public parameterless
        /// constructor for Activator.CreateInstance to build it.
        /// </summary>
        public Appliance Observe<TApplianceModel>(string identifier, PropertyChangedEventHandler propertyChanged,
            HashSet<PropertyName> propertyNames = null,
            HashSet<ActionName> actionNames = null) where TApplianceModel : ApplianceModel

        {
            var managedDevice = _deviceRepository.GetManagedDevice(identifier);
            if (managedDevice?.Device == null)
            {
                throw new ArgumentException();
            }

            var appliance = ApplianceCache.CreateOrGetAppliance(identifier, managedDevice.Device.DeviceIdentification.DeviceType);
            // This runs before the device check in Observe, so a model added here stays on the
            // cached appliance even if registration fails later.
            if (!appliance.Models.ContainsKey(typeof(TApplianceModel)))
            {
                appliance.Models.Add(typeof(TApplianceModel), Activator.CreateInstance<TApplianceModel>());
            }

            return Observe(identifier, propertyChanged, propertyNames, actionNames);
        }

        /// <summary>
        /// Reverses Observe for one handler. It detaches the handler, drops its id from every name
        /// and definition map, removes the repository hook when no other handler watches this
        /// appliance, and recomputes the polling request.
        /// </summary>
        public void RemoveObserver(string identifier, PropertyChangedEventHandler propertyChanged)
        {
            Appliance observedAppliance = null;
            var nullableAppliance = ApplianceCache.GetAppliance(identifier);
            if(nullableAppliance.TryGetAppliance(out observedAppliance))
            {
                observedAppliance.PropertyChanged -= propertyChanged;

            }

            // This check runs before RemoveObserverIdentifier, so the count still includes the
            // caller's own entry. With handlers H1 and H2 on "A", removing H1 sees 2 and keeps the
            // hook. Removing H2 afterwards sees 1 and detaches it.
            if (_observerIdentifiers.Values.Where((id) => id == identifier).Count() == 1)
            {
                _deviceRepository.RemoveObserver(identifier, OnPropertyChanged);
            }

            // The id is computed again from the handler, which is why the handler passed in must
            // be the same one given to Observe.
            var observerIdentifier = RemoveObserverIdentifier(identifier, propertyChanged);
            if (observedAppliance != null)
            {
                RemoveFromObservedProperties(observedAppliance, observerIdentifier);
                RemoveFromObservedPropertyNames(observedAppliance, observerIdentifier);

                RemoveFromObservedActions(observedAppliance, observerIdentifier);
                RemoveFromObservedActionNames(observedAppliance, observerIdentifier);
            }

            // When the appliance is not cached, observedAppliance stays null and polling is
            // requested as false.
            _deviceRepository.RequestsPollingUpdates(
                identifier,
                (observedAppliance?.ObservedPropertyNames?.Any() == true) || (observedAppliance?.ObservedActionNames?.Any() == true));
            
            ApplianceLogger.Log(Severity.INFO, identifier, $"Removed Observer: {observerIdentifier}");
            PrintObservers();
        }
        
        /// <summary>
        /// Empties the four observation maps of every cached appliance, detaches the repository
        /// callback for each, and clears the whole observer id map.
        /// </summary>
        public void RemoveAllObserver()
        {
            foreach (var app in (IEnumerable<KeyValuePair<string, Appliance>>) ApplianceCache.Appliances)
            {
                app.Value?.ObservedProperties?.Clear();
                app.Value?.ObservedPropertyNames?.Clear();

                app.Value?.ObservedActions?.Clear();
                app.Value?.ObservedActionNames?.Clear();
                _deviceRepository.RemoveObserver(app.Key, OnPropertyChanged);
            }

            _observerIdentifiers.Clear();
        }
        
        /// <summary>
        /// Returns the cache's wrapper as is; callers use TryGetAppliance to find out whether the
        /// appliance exists.
        /// </summary>
        public NullableAppliance GetAppliance(string identifier)
        {
            return ApplianceCache.GetAppliance(identifier);
        }

        private void HandlePropertyChangedEventHandler(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Retrieve the requested Model from the Identified Appliance
        /// Attention: Make sure you have added a observer to this Identifier, to retrieve up to date values.
        /// </summary>
        /// <param name="identifier">Unique identifier of the Appliance</param>
        /// <typeparam name="TApplianceModel">Model to retrieve</typeparam>
        public TApplianceModel GetApplianceModel<TApplianceModel>(string identifier)
            where TApplianceModel : ApplianceModel
        {
            // Blank identifiers, and identifiers not in the cache, give null instead of an
            // exception. An appliance only gets into the cache through Observe.
            if (string.IsNullOrWhiteSpace(identifier))
            {
                return null;
            }

            var nullableAppliance = ApplianceCache.GetAppliance(identifier);
            Appliance appliance;
            if (nullableAppliance.TryGetAppliance(out appliance))
            {
                // Each tab's view model asks for its model from its own observer thread, so the
                // models are added under the appliance's lock, as the other changes to it are.
                lock (appliance)
                {
                    if (!appliance.Models.ContainsKey(typeof(TApplianceModel)))
                    {
                        appliance.Models.Add(typeof(TApplianceModel), Activator.CreateInstance<TApplianceModel>());
                    }

                    if (appliance.Models.TryGetValue(typeof(TApplianceModel), out var model))
                    {
                        return model as TApplianceModel;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The repository reports device changes here. The device's fabrication number is queued,
        /// and the consumer looks it up in the cache as the appliance identifier. A sender that is
        /// not a ManagedDevice gives null, and nothing is queued.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var managedDevice = sender as ManagedDevice;
            var fabricationNumber = managedDevice?.Device?.FabricationNumber;
            AddToPipeline(fabricationNumber);
        }

        /// <summary>
        /// Drops the request silently when the identifier is blank or 64 identifiers are already
        /// waiting. A change that arrives while the queue is full therefore leads to no extra
        /// evaluation.
        /// </summary>
        private void AddToPipeline(string fabricationNumber)
        {
            if (string.IsNullOrWhiteSpace(fabricationNumber))
            {
                return;
            }

            if (_pipeline.Count >= MaxAppliancesCount)
            {
                return;
            }

            _pipeline.Add(fabricationNumber);
        }

        /// <summary>
        /// Runs for the life of the service. GetConsumingEnumerable blocks until an identifier
        /// arrives, and each identifier is handled fully before the next is taken.
        /// </summary>
        private async Task ConsumerAsync()
        {
            foreach (var identifier in _pipeline.GetConsumingEnumerable())
            {
                try
                {
                    // The wait is limited to 3000 milliseconds, and its result is not checked, so
                    // the evaluation goes ahead after the timeout as well.
                    await _semaphore.WaitAsync(3000);

                    // Identifiers whose appliance is not in the cache are skipped without logging.
                    if (ApplianceCache.GetAppliance(identifier).TryGetAppliance(out var appliance))
                    {
                        var managedDevice = _deviceRepository.GetManagedDevice(identifier);
                        if (managedDevice?.Device == null)
                        {
                            // Both throws below end only this identifier's pass. The catch logs
                            // the message, and the finally block flushes the log and releases the
                            // semaphore.
                            throw new NullReferenceException($"Missing Device for identifier {identifier}");
                        }

                        ApplianceLogger.Log(Severity.INFO, identifier, String.Format("DEVICE TYPE: {0}", managedDevice.Device.DeviceIdentification.DeviceType));

                        var appSpec =
                            AppSpecService.Instance.GetAppSpecFor(managedDevice.Device);
                        if (appSpec == null)
                        {
                            throw new NullReferenceException($"Missing AppSpec for identifier {identifier}");
                        }

                        // Variables have to be recomputed before the engine is built, because only
                        // the observed variables are read from the cloud. Properties an observer adds
                        // while they are read wait for the next evaluation, which reads their variables too.
                        var observed = appliance.ObservedProperties?.Keys.ToList();
                        UpdateVariables(appliance, appSpec);

                        var engine = await CreateEngineAsync(identifier, managedDevice.Device, appSpec,
                            appliance.ObservedVariables);
                        EvaluateActions(appliance, engine);
                        EvaluateProperties(appliance, engine, observed);
                    }
                }
                catch (Exception e)
                {
                    ApplianceLogger.Log(Severity.ERROR, identifier, $"Could not evaluated Device, Please Check.: {e.Message}");
                }
                finally
                {
                    ApplianceLogger.PrintAndFlushLog(identifier);
                    _semaphore.Release();
                }
            }
        }

        /// <summary>
        /// Reports whether the last evaluation found the action writable. It is false for an
        /// unknown appliance and for an action with no evaluated entry yet, for example before the
        /// consumer's first pass.
        /// </summary>
        public bool IsExecutable(string identifier, ActionName actionName)
        {
            var nullableAppliance = ApplianceCache.GetAppliance(identifier);
            if (nullableAppliance.TryGetAppliance(out var observedAppliance)
                && observedAppliance.EvaluatedActions?.ContainsKey(actionName) == true)
            {
                return observedAppliance.EvaluatedActions[actionName].IsWritable;
            }

            return false;
        }

        /// <summary>
        /// Same rule as the action overload, applied to evaluated properties, whose IsWritable is
        /// set in EvaluatePropertyWrite.
        /// </summary>
        public bool IsExecutable(string identifier, PropertyName propertyName)
        {
            var nullableAppliance = ApplianceCache.GetAppliance(identifier);
            if (nullableAppliance.TryGetAppliance(out var observedAppliance)
                && observedAppliance.EvaluatedProperties?.ContainsKey(propertyName) == true)
            {
                return observedAppliance.EvaluatedProperties[propertyName].IsWritable;
            }

            return false;
        }

        /// <summary>
        /// Sends a single value with the rest actions of the evaluated action. It returns without
        /// doing anything when the device is unknown or the appliance is not cached.
        /// </summary>
        public async Task ExecuteActionAsync(string identifier, ActionName actionName, object setValue)
        {
            var managedDevice = _deviceRepository.GetManagedDevice(identifier);
            if(managedDevice?.Device == null)
            {
                return;
            }

            var nullableAppliance = ApplianceCache.GetAppliance(identifier);
            if (nullableAppliance.TryGetAppliance(out var observedAppliance))
            {
                // The action is looked up by indexer, so it must have been evaluated by the
                // consumer before this call.
                var domainProperty = observedAppliance?.EvaluatedActions[actionName];
                var restActions = domainProperty?.RestActions;


                // A new cloud connection is created for each write, bound to this device and the
                // shared REST client.
                var connection = CloudDeviceConnectionFactory.GetNewConnection(_restClient, managedDevice?.Device);
                await connection.WriteAppSpecRequestAsync(restActions, setValue);
            }
        }

        /// <summary>
        /// Converts the property type to a property name and passes the parameters on to
        /// ExecuteActionAsync, so the same device and cache checks apply.
        /// </summary>
        public async Task ExecuteWriteAsync(string identifier, AppliancePropertyType propertyType, Dictionary<ParameterName, object> parameters)
        {
            var propertyName = propertyType.ToPropertyName();
            await ExecuteActionAsync(identifier, propertyName.Value, parameters);
        }

        /// <summary>
        /// Unlike the single-value overload, this one passes the whole evaluated action and a set
        /// of named parameters to the connection.
        /// </summary>
        public async Task ExecuteActionAsync(string identifier, ActionName actionName, Dictionary<ParameterName, object> parameters)
        {
            var managedDevice = _deviceRepository.GetManagedDevice(identifier);
            if(managedDevice?.Device == null)
            {
                return;
            }

            var nullableAppliance = ApplianceCache.GetAppliance(identifier);
            if (nullableAppliance.TryGetAppliance(out var observedAppliance))
            {
                var domainProperty = observedAppliance?.EvaluatedActions[actionName];

                var connection = CloudDeviceConnectionFactory.GetNewConnection(_restClient, managedDevice?.Device);
                await connection.WriteAppSpecRequestAsync(domainProperty, parameters);
            }
        }

        /// <summary>
        /// Writes through an evaluated property instead of an action. That property's RestActions
        /// and possible values come from EvaluatePropertyWrite.
        /// </summary>
        public async Task ExecuteActionAsync(string identifier, PropertyName propertyName, Dictionary<ParameterName, object> parameters)
        {
            var managedDevice = _deviceRepository.GetManagedDevice(identifier);
            if(managedDevice?.Device == null)
            {
                return;
            }

            var nullableAppliance = ApplianceCache.GetAppliance(identifier);
            if (nullableAppliance.TryGetAppliance(out var observedAppliance))
            {
                var domainProperty = observedAppliance?.EvaluatedProperties[propertyName];

                var connection = CloudDeviceConnectionFactory.GetNewConnection(_restClient, managedDevice?.Device);
                await connection.WriteAppSpecRequestAsync(domainProperty, parameters);
            }
        }

        /// <summary>
        /// Works out, for each observed action with writes, whether each write condition holds, and
        /// stores the result per write in the cache. An exception in one condition is logged, and
        /// the remaining writes and actions are still evaluated.
        /// </summary>
        private void EvaluateActions(Appliance appliance, Engine engine)
        {
            if (appliance.ObservedActions == null || !appliance.ObservedActions.Any())
            {
                return;
            }

            foreach (var action in appliance.ObservedActions.Keys)
            {
                // An action with no writes keeps its earlier entries, because the removal below is
                // skipped for it.
                if (!action.Write.Any())
                {
                    continue;
                }

                var actionName = action.Name;
                // Cleared before the loop, so only writes evaluated in this pass remain listed for
                // the action.
                appliance.AllEvaluatedActions.Remove(actionName);
                foreach (var write in action.Write)
                {
                    // Writes without a condition are skipped here, while EvaluatePropertyWrite
                    // treats a missing condition as true.
                    if (string.IsNullOrEmpty(write?.Condition))
                    {
                        continue;
                    }

                    try
                    {
                        // The condition runs against the engine built for this pass, so it sees
                        // this pass's device values and transformer results. A null or undefined
                        // result, or one AsBoolean rejects, ends up in the catch below.
                        var executeValue = engine.Execute(write.Condition);
                        var evaluation = executeValue.GetCompletionValue();
                        if (evaluation.IsNull() || evaluation.IsUndefined())
                        {
                            throw new ArgumentException("Condition could not be evaluated");
                        }

                        var evaluatedValue = evaluation.AsBoolean();
                        ApplianceLogger.Log(Severity.VERBOSE, appliance.Identifier, actionName, $"Action.{nameof(action.Write)}: Condition: '{write.Condition}' => '{evaluatedValue}'");

                        ApplianceCache.AddOrUpdateAction(appliance.Identifier, action.Name, write, evaluatedValue);
                    }
                    catch (ArgumentException e)
                    {
                        ApplianceLogger.Log(Severity.ERROR, appliance.Identifier, actionName, $"Action.Write: Condition could not be evaluated, Please Check the Condition.: {e.Message}");
                    }
                    catch (Exception e)
                    {
                        ApplianceLogger.Log(Severity.ERROR, appliance.Identifier, actionName, $"Action.Write: Condition could not be evaluated, Please Check the Condition.: {e.Message}");
                    }
                }
            }
        }

        /// <summary>
        /// Evaluates every read and then every write of the properties captured before the
        /// variables were refreshed. Each read and write has its own try, so one failing condition
        /// does not stop the others.
        /// </summary>
        private void EvaluateProperties(Appliance appliance, Engine engine, List<Property> observed)
        {
            if (observed == null || !observed.Any())
            {
                return;
            }

            foreach (var property in observed)
            {
                // Cleared once per property before its reads, so the collected reads reflect only
                // this pass.
                appliance.AllEvaluatedReadProperties.Remove(property.Name);
                foreach (var read in property.Read)
                {
                    try
                    {
                        EvaluatePropertyRead(property, read, appliance, engine);
                    }
                    catch (Exception e)
                    {
                        ApplianceLogger.Log(Severity.ERROR, appliance.Identifier, property.Name, e.Message);
                    }
                }

                // Writes are cleared only after all reads of the same property are done, and
                // EvaluatePropertyWrite then fills the list again.
                appliance.AllEvaluatedWriteProperties.Remove(property.Name);
                foreach (var write in property.Write)
                {
                    try
                    {
                        EvaluatePropertyWrite(property, write, appliance, engine);
                    }
                    catch (Exception e)
                    {
                        ApplianceLogger.Log(Severity.ERROR, appliance.Identifier, property.Name, e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Turns one read definition into a domain property and stores it in the cache together
        /// with the read. The argument checks throw before the try, so EvaluateProperties' catch
        /// logs those errors. Errors from ReadValue are logged here instead.
        /// </summary>
        private void EvaluatePropertyRead(Property property, Read read, Appliance appliance, Engine engine)
        {
            if (property == null)
            {
                throw new ArgumentException("Missing Property");
            }
            
            if (read == null)
            {
                throw new ArgumentException("Missing Read");
            }
            
            if (appliance == null)
            {
                throw new ArgumentException("Missing Appliance");
            }

            if (engine == null)
            {
                throw new ArgumentException($"Missing Engine");
            }

            var propertyName = property.Name;
            var labelLocalizationKey = property.LabelLocalizationKey;
            var identifier = appliance.Identifier;

            try
            {
                var domainProperty = AppSpecReadPropertyUtil.ReadValue(propertyName, read, labelLocalizationKey, identifier, engine, ApplianceLogger);
                ApplianceLogger.Log(Severity.VERBOSE, identifier, propertyName, $"{nameof(Property)}.{nameof(Property.Read)}: Evaluated to domain property '{domainProperty}'");

                ApplianceCache.AddOrUpdateProperty(identifier, propertyName, domainProperty, read);
            }
            catch (ArgumentException e)
            {
                ApplianceLogger.Log(Severity.ERROR, identifier, propertyName, $"Property.Read: Condition could not be evaluated, Please Check the Condition.: {e.Message}");
            }
            catch (Exception e)
            {
                ApplianceLogger.Log(Severity.ERROR, identifier, propertyName, $"Property.Read: Condition could not be evaluated, Please Check the Condition.: {e.Message}");
            }
        }

        /// <summary>
        /// Decides whether one write of a property is allowed and records that as IsWritable. It
        /// also attaches the write's rest actions and any enum choices, collects the write for the
        /// property, and updates the cache.
        /// </summary>
        private void EvaluatePropertyWrite(Property property, Write write, Appliance appliance, Engine engine)
        {
            if (property == null)
            {
                throw new ArgumentException("Missing Property");
            }
            
            if (write == null)
            {
                throw new ArgumentException("Missing Write");
            }

            if (appliance == null)
            {
                throw new ArgumentException("Missing Appliance");
            }

            if (engine == null)
            {
                throw new ArgumentException("Missing Engine");
            }

            var propertyName = property.Name;
            var condition = write.Condition;
            var identifier = appliance.Identifier;
            // Stays false when the condition fails, but the catch blocks end the method before
            // anything is stored, so a failed condition leaves the earlier state of the property
            // unchanged.
            var evaluatedValue = false;
            try
            {
                if (!string.IsNullOrEmpty(condition))
                {
                    var executeValue = engine.Execute(condition);

                    var evaluation = executeValue.GetCompletionValue();
                    if (evaluation.IsNull() || evaluation.IsUndefined())
                    {
                        throw new ArgumentException($"{nameof(Property)}.{nameof(Property.Write)}: {propertyName} | Condition could not be evaluated: '{condition}'");
                    }

                    evaluatedValue = evaluation.AsBoolean();
                }
                else
                {
                    // A write with no condition counts as always writable.
                    evaluatedValue = true;
                }

                ApplianceLogger.Log(Severity.VERBOSE, identifier, propertyName, $"{nameof(Property)}.{nameof(Property.Write)}: condition evaluated: '{write.Condition}' => '{evaluatedValue}'");
                // A property seen for the first time gets a boolean placeholder holding only the
                // label key. Its IsWritable, RestActions and possible values are then filled in on
                // the shared instance below.
                if (!appliance.EvaluatedProperties.ContainsKey(propertyName))
                {
                    lock (appliance)
                        appliance.EvaluatedProperties.Add(propertyName, new DomainProperty<bool>() { LabelLocalizationKey = property.LabelLocalizationKey });
                }

                var domainProperty = appliance.EvaluatedProperties[propertyName];
                domainProperty.IsWritable = evaluatedValue;

                // A write without rest actions keeps the RestActions already on the property, for
                // example those from an earlier write in the same pass.
                if (write.RestActions != null)
                {
                    domainProperty.RestActions = write.RestActions;
                    foreach (var action in write.RestActions)
                    {
                        foreach (var payloadParameter in action.PayloadParameters)
                        {
                            // Each payload parameter with enum items replaces the lists, so the
                            // last such parameter wins. If one rest action offers ordinals 0 and 1
                            // and a later one offers 0, 1 and 2, the property ends up with the
                            // three later ordinals and their localization keys.
                            if (payloadParameter.Enums?.Items != null)
                            {
                                var values = new List<object>();
                                var localisations = new List<string>();
                                foreach (var enumItem in payloadParameter.Enums.Items)
                                {
                                    values.Add(enumItem.Ordinal);
                                    localisations.Add(enumItem.LocalizationKey);
                                }

                                domainProperty.PossibleValues = values;
                                domainProperty.PossibleLocalizedValues = localisations;
                            }
                        }
                    }
                }

                // Collects every evaluated write per property. Entries are appended during an
                // evaluation run, and EvaluateProperties clears them before each run.
                if (appliance.AllEvaluatedWriteProperties.ContainsKey(propertyName))
                {
                    appliance.AllEvaluatedWriteProperties[propertyName].Add(new WriteValueContainer() { write = write, domainProperty = domainProperty });
                }
                else
                {
                    appliance.AllEvaluatedWriteProperties[propertyName] = new List<WriteValueContainer> { new WriteValueContainer() { write = write, domainProperty = domainProperty } };
                }

                ApplianceLogger.Log(Severity.VERBOSE, identifier, propertyName, $"{nameof(Property)}.{nameof(Property.Write)}: Evaluated to domain property '{domainProperty}'");

                ApplianceCache.AddOrUpdateProperty(identifier, propertyName, domainProperty, write);
            }
            catch (ArgumentException e)
            {
                ApplianceLogger.Log(Severity.ERROR, identifier, propertyName, $"Property.Write: Write Condition could not be evaluated, Please Check the Condition.: {e.Message}");
            }
            catch (Exception e)
            {
                ApplianceLogger.Log(Severity.ERROR, identifier, propertyName, $"Property.Write: Write Condition could not be evaluated, Please Check the Condition.: {e.Message}");
            }
        }
        
        /// <summary>
        /// Evaluates every transformer in the spec, observed or not, and returns only those that
        /// produced a value. The results are put into the engine only after all of them have run,
        /// so during this loop a transformation sees device variables and not other transformer
        /// results.
        /// </summary>
        private Dictionary<TransformerName, IDomainProperty> EvaluateTransformers(string identifier, AppSpec appSpec, Engine engine)
        {
            var transformers = new Dictionary<TransformerName, IDomainProperty>();
            foreach (var transformer in appSpec.DeviceFunctions.Transformers)
            {
                if(TryToEvaluateTransformer(identifier, transformer.Value, engine, out var domainProperty))
                {
                    transformers.Add(transformer.Key, domainProperty);
                }
            }

            return transformers;
        }

        /// <summary>
        /// Returns false for a null transformer, an empty transformation, a null or undefined
        /// result, or any exception, which is logged. On true, the result has been converted to the
        /// transformer's declared data type.
        /// </summary>
        private bool TryToEvaluateTransformer(string identifier, Transformer transformer, Engine engine, out IDomainProperty domainProperty)
        {
            domainProperty = null;

            if (transformer == null || string.IsNullOrEmpty(transformer.Transformation))
            {
                return false;
            }

            var transformerName = transformer.Name;
            try
            {
                var executeValue = engine.Execute(transformer.Transformation);
                var evaluation = executeValue.GetCompletionValue();
                if (evaluation.IsNull() || evaluation.IsUndefined())
                {
                    return false;
                }

                domainProperty = evaluation.ConvertToDomainProperty(transformer.DataType);
                return true;
            }
            catch (ConversionException e)
            {
                ApplianceLogger.Log(Severity.ERROR, identifier, transformerName, $"Transformer.Read: Could not be evaluated. Please Check the transformation: {transformer.Transformation}. Exception: {e.Message}");
            }
            catch (ArgumentException e)
            {
                ApplianceLogger.Log(Severity.ERROR, identifier, transformerName, $"Transformer.Read: Could not be evaluated. Please Check the transformation: {transformer.Transformation}. Exception: {e.Message}");
            }
            catch (Exception e)
            {
                ApplianceLogger.Log(Severity.ERROR, identifier, transformerName, $"Transformer.Read: Could not be evaluated. Please Check the transformation: {transformer.Transformation}. Exception: {e.Message}");
            }

            return false;
        }

        /// <summary>
        /// The map keeps one entry per appliance and id, so a second Observe with the same handler
        /// on the same appliance leaves it as it was.
        /// </summary>
        private string AddObserverIdentifier(string identifier, PropertyChangedEventHandler propertyChanged)
        {
            // Id rule: the handler's hash code as a string, or "__" for a null handler. The map
            // is keyed by appliance and id, so one handler observing two appliances is mapped to
            // each of them.
            var observerIdentifier = propertyChanged?.GetHashCode().ToString() ?? "__";
            _observerIdentifiers.TryAdd(identifier + "/" + observerIdentifier, identifier);
            return observerIdentifier;
        }

        /// <summary>
        /// Computes the id by the same rule as AddObserverIdentifier and returns it even when no
        /// entry was removed. Callers then still use it to clean the name maps.
        /// </summary>
        private string RemoveObserverIdentifier(string identifier, PropertyChangedEventHandler propertyChanged)
        {
            var observerIdentifier = propertyChanged?.GetHashCode().ToString() ?? "__";
            _observerIdentifiers.TryRemove(identifier + "/" + observerIdentifier, out _);

            return observerIdentifier;
        }

        /// <summary>
        /// Checks whether the handler observes the identified appliance.
        /// </summary>
        public bool IsObserved(string identifier, PropertyChangedEventHandler propertyChanged)
        {
            // Reads the same key format that AddObserverIdentifier writes, so it reports only
            // registrations that RemoveObserver has not yet removed.
            var observerIdentifier = propertyChanged?.GetHashCode().ToString() ?? "__";
            return _observerIdentifiers.ContainsKey(identifier + "/" + observerIdentifier);
        }

        /// <summary>
        /// Recomputes which spec variables must be read from the cloud, as the union of the
        /// variables used by the observed action names and property names. For example, an action
        /// using v1 and v2 and a property using v2 and v3 give {v1, v2, v3}.
        /// </summary>
        private void UpdateVariables(Appliance appliance, AppSpec appSpec)
        {
            var variableNames = new HashSet<VariableName>();

            //Actions
            if (appliance?.ObservedActionNames?.Any() == true)
            {
                // Assigns the returned set back, so the union does not depend on whether UnionWith
                // changes its argument in place.
                variableNames = CollectionUtils.UnionWith(variableNames, appSpec.GetVariableNamesForActions(
                    new HashSet<ActionName>(appliance.ObservedActionNames.Keys)));
            }

            //Properties
            if (appliance?.ObservedPropertyNames?.Any() == true)
            {
                variableNames = CollectionUtils.UnionWith(variableNames, appSpec.GetVariableNamesForProperties(
                    new HashSet<PropertyName>(appliance.ObservedPropertyNames.Keys)));
            }

            var allVariables = appSpec.DeviceFunctions.Variables;
            if (variableNames?.Any() == true)
            {
                {
                    // The list keeps the spec's order of variables and holds only those whose name
                    // is in the set. Names with no matching spec variable are simply not read.
                    appliance.ObservedVariables = allVariables.Where((v) => variableNames.Contains(v.Name)).ToList();
                    appliance.ObservedVariableNames = variableNames;
                }
            }
            else
            {
                // With nothing observed, an empty list is still stored, so CreateEngineAsync reads
                // no variables.
                appliance.ObservedVariables = new List<Variable>();
                appliance.ObservedVariableNames = new HashSet<VariableName>();
            }
        }

        private void PrintObservers()
        {
        }

        /// <summary>
        /// Builds a new engine for each evaluation. Device values for the given variables are read
        /// first, and transformers are evaluated against them. Both sets are then visible to the
        /// action and property conditions that use the returned engine.
        /// </summary>
        private async Task<Engine> CreateEngineAsync(string identifier, Device device, AppSpec appSpec, List<Variable> variables)
        {
            var engine = new Engine();

            var cloudDeviceConnection = CloudDeviceConnectionFactory.GetNewConnection(_restClient, device);
            var deviceValues = await AppSpecService.Instance.ReadDeviceValuesAsync(cloudDeviceConnection, variables);
            engine.SetAppSpecVars(deviceValues);

            var transformerValues = EvaluateTransformers(identifier, appSpec, engine);
            engine.SetAppSpecTransVars(transformerValues);

            return engine;
        }

        /// <summary>
        /// Disposes the semaphore and the queue, then cancels the token the consumer task was
        /// started with.
        /// </summary>
        public void Dispose()
        {
            _semaphore?.Dispose();
            _pipeline?.Dispose();
            _cancellationTokenSource?.Cancel();
        }


        /// <summary>
        /// Adds the observer id to the list for each action name, creating the map on first use.
        /// The appliance lock is the same one the other observation helpers, GetApplianceModel and
        /// EvaluatePropertyWrite take. An id already listed for a name is not added twice.
        /// </summary>
        private Appliance AddToObservedActionNames(Appliance appliance, string observerIdentifier, IEnumerable<ActionName> actionNames)
        {
            lock (appliance)
            {
                // Observe passes an empty sequence when the spec lacks actions, so this throw only
                // covers direct null arguments.
                if (actionNames == null)
                {
                    throw new ArgumentNullException(nameof(actionNames));
                }

                if (appliance.ObservedActionNames == null)
                {
                    appliance.ObservedActionNames = new Dictionary<ActionName, List<string>>();
                }

                foreach (var actionName in actionNames)
                {
                    var observers = appliance.ObservedActionNames.ContainsKey(actionName)
                        ? appliance.ObservedActionNames[actionName]
                        : new List<string>();

                    if (!observers.Contains(observerIdentifier))
                    {
                        observers.Add(observerIdentifier);
                    }

                    appliance.ObservedActionNames[actionName] = observers;
                }

                return appliance;
            }
        }

        /// <summary>
        /// Removes the observer id from every action name and drops the names left with no
        /// observer. The names are collected first, because removing keys while enumerating them
        /// would throw.
        /// </summary>
        private Appliance RemoveFromObservedActionNames(Appliance appliance, string observerIdentifier)
        {
            lock (appliance)
            {
                if (appliance.ObservedActionNames == null)
                {
                    return appliance;
                }

                var removedObservers = new List<ActionName>();
                foreach (var actionName in appliance.ObservedActionNames.Keys)
                {
                    var observers = appliance.ObservedActionNames[actionName];
                    observers.Remove(observerIdentifier);

                    if (!observers.Any())
                    {
                        removedObservers.Add(actionName);
                    }
                }

                foreach (var actionWithoutObserver in removedObservers)
                {
                    appliance.ObservedActionNames.Remove(actionWithoutObserver);
                }
                return appliance;
            }
        }

        /// <summary>
        /// Works as AddToObservedActionNames does, but keyed by the action definitions from the
        /// spec. The consumer evaluates these keys in EvaluateActions.
        /// </summary>
        private Appliance AddToObservedActions(Appliance appliance, string observerIdentifier, IEnumerable<DeviceAction> actions)
        {
            lock (appliance)
            {
                if (actions == null)
                {
                    throw new ArgumentNullException(nameof(actions));
                }

                if (appliance.ObservedActions == null)
                {
                    appliance.ObservedActions = new Dictionary<DeviceAction, List<string>>();
                }

                foreach (var action in actions)
                {
                    var observers = appliance.ObservedActions.ContainsKey(action)
                        ? appliance.ObservedActions[action]
                        : new List<string>();

                    if (!observers.Contains(observerIdentifier))
                    {
                        observers.Add(observerIdentifier);
                    }

                    appliance.ObservedActions[action] = observers;
                }

                return appliance;
            }
        }

        /// <summary>
        /// Removes the id from every action definition, then drops the definitions with no
        /// observer, using the same two-step removal as for action names.
        /// </summary>
        private Appliance RemoveFromObservedActions(Appliance appliance, string observerIdentifier)
        {
            lock (appliance)
            {
                if (appliance.ObservedActions == null)
                {
                    return appliance;
                }

                var removedObservers = new List<DeviceAction>();
                foreach (var action in appliance.ObservedActions.Keys)
                {
                    var observers = appliance.ObservedActions[action];
                    observers.Remove(observerIdentifier);

                    if (!observers.Any())
                    {
                        removedObservers.Add(action);
                    }
                }

                foreach (var actionWithoutObserver in removedObservers)
                {
                    appliance.ObservedActions.Remove(actionWithoutObserver);
                }

                return appliance;
            }
        }

        /// <summary>
        /// Records the observer id under each property name. The names drive UpdateVariables and
        /// the polling request, while the definitions map drives evaluation.
        /// </summary>
        private Appliance AddToObservedPropertyNames(Appliance appliance, string observerIdentifier, IEnumerable<PropertyName> propertyNames)
        {
            lock (appliance)
            {
                if (propertyNames == null)
                {
                    throw new ArgumentNullException(nameof(propertyNames));
                }

                if (appliance.ObservedPropertyNames == null)
                {
                    appliance.ObservedPropertyNames = new Dictionary<PropertyName, List<string>>();
                }

                foreach (var propertyName in propertyNames)
                {
                    var observers = appliance.ObservedPropertyNames.ContainsKey(propertyName) ? appliance.ObservedPropertyNames[propertyName] : new List<string>();
                    if (!observers.Contains(observerIdentifier))
                    {
                        observers.Add(observerIdentifier);
                    }

                    appliance.ObservedPropertyNames[propertyName] = observers;
                }

                return appliance;
            }
        }

        /// <summary>
        /// Removes the id from each property name list. Names whose list becomes empty are deleted
        /// after the loop, so the dictionary is not changed while it is being enumerated.
        /// </summary>
        private Appliance RemoveFromObservedPropertyNames(Appliance appliance, string observerIdentifier)
        {
            lock (appliance)
            {
                if (appliance.ObservedPropertyNames == null)
                {
                    return appliance;
                }

                var removedObservers = new List<PropertyName>();
                foreach (var propertyName in appliance.ObservedPropertyNames.Keys)
                {
                    var observers = appliance.ObservedPropertyNames[propertyName];
                    observers.Remove(observerIdentifier);

                    if (!observers.Any())
                    {
                        removedObservers.Add(propertyName);
                    }
                }

                foreach (var propertyWithoutObserver in removedObservers)
                {
                    appliance.ObservedPropertyNames.Remove(propertyWithoutObserver);
                }

                return appliance;
            }
        }

        /// <summary>
        /// Keyed by the property definitions from the spec. The consumer copies these keys before
        /// each pass and evaluates only that copy.
        /// </summary>
        private Appliance AddToObservedProperties(Appliance appliance, string observerIdentifier, IEnumerable<Property> properties)
        {
            lock (appliance)
            {
                if (properties == null)
                {
                    throw new ArgumentNullException(nameof(properties));
                }

                if (appliance.ObservedProperties == null)
                {
                    appliance.ObservedProperties = new Dictionary<Property, List<string>>();
                }

                foreach (var action in properties)
                {
                    var observers = appliance.ObservedProperties.ContainsKey(action)
                        ? appliance.ObservedProperties[action]
                        : new List<string>();

                    if (!observers.Contains(observerIdentifier))
                    {
                        observers.Add(observerIdentifier);
                    }

                    appliance.ObservedProperties[action] = observers;
                }

                return appliance;
            }
        }

        /// <summary>
        /// Removes the id from each property definition and drops the definitions with no observer.
        /// A definition dropped here is no longer evaluated from the next pass on.
        /// </summary>
        private Appliance RemoveFromObservedProperties(Appliance appliance, string observerIdentifier)
        {
            lock (appliance)
            {
                if (appliance.ObservedProperties == null)
                {
                    return appliance;
                }

                var removedObservers = new List<Property>();
                foreach (var action in appliance.ObservedProperties.Keys)
                {
                    var observers = appliance.ObservedProperties[action];
                    observers.Remove(observerIdentifier);

                    if (!observers.Any())
                    {
                        removedObservers.Add(action);
                    }
                }

                foreach (var actionWithoutObserver in removedObservers)
                {
                    appliance.ObservedProperties.Remove(actionWithoutObserver);
                }

                return appliance;
            }
        }
    }
}
