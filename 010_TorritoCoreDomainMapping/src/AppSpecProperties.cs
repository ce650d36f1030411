/*
 * Evaluates an appliance specification's JavaScript rules against a device's read values and
 * collects the results for that device. One Jint engine is loaded with the read values.
 * Transformer scripts then run, and their results are loaded as further variables. Next, each
 * property's read rules produce its value, its write rules set its writability and REST actions,
 * and each action's write rules decide whether the action is enabled. EvaluateLabelConditions
 * separately runs label condition scripts taken from the specification DTO. Results and error
 * messages go into collections that each evaluation call recreates; they are exposed as plain
 * properties and stay null until the matching call has run.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.ApplianceSpecification.DataModels;
using Jint;
using Torrito.Core.DomainMapping.Variables;
using Torrito.Core.ApplianceSpecification;
using Torrito.Core.DomainMapping.Extensions;
using Torrito.Core.Model.Devices;
using Jint.Native;
using Torrito.Core.Model.Exceptions;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.ApplianceSpecification.Model;
using Torrito.Logging;
using Torrito.Core.Cloud.Interfaces;

namespace Torrito.Core.DomainMapping
{
    /// <summary>
    /// Use it by constructing it, then calling EvaluateProperties and/or EvaluateLabelConditions
    /// and reading the result properties; a failure inside a rule is caught and recorded as a
    /// message, and evaluation moves on to the next rule.
    /// </summary>
    public class AppSpecProperties
    {
        /// <summary>
        /// Only its fabrication number is read here: it is passed to the read utility and put into
        /// error text.
        /// </summary>
        private Device _device;
        /// <summary>
        /// The specification model that EvaluateProperties walks for transformers, properties and
        /// actions.
        /// </summary>
        private AppSpec _appSpec;
        /// <summary>
        /// Only the DTO constructor sets this, and EvaluateLabelConditions reads its properties, so
        /// label evaluation needs an instance built that way.
        /// </summary>
        private AppSpecDto _appSpecDto;

        /// <summary>
        /// One value per property: the first read rule whose result is non-null and visible; write
        /// rules later change its IsWritable, RestActions and possible values.
        /// </summary>
        private Dictionary<PropertyName, IDomainProperty> _evaluatedProperties;
        /// <summary>
        /// One entry per action, taken from the first write rule whose condition evaluates to a
        /// value.
        /// </summary>
        private Dictionary<ActionName, IDomainProperty> _evaluatedActions;
        /// <summary>
        /// Per-action list pairing the write rule with the bool result it produced.
        /// </summary>
        private Dictionary<ActionName, List<WriteValueContainer>> _allEvaluatedActions;
        /// <summary>
        /// Every action error message, including repeats for the same action.
        /// </summary>
        private List<string> _allErrorActions;
        /// <summary>
        /// Only the first error message for each action; later ones appear only in
        /// _allErrorActions.
        /// </summary>
        private Dictionary<ActionName, string> _errorActions;

        /// <summary>
        /// Only the first error message per property; every message, read or write, also goes to
        /// _allErrorProperties.
        /// </summary>
        private Dictionary<PropertyName, string> _errorProperties;


        /// <summary>
        /// Label condition results grouped by property, kept in the order the specification lists
        /// them.
        /// </summary>
        private Dictionary<PropertyName, List<ConditionalRefText>> _evaluatedLabelConditions;
        private List<string> _errorLabelConditions;

        /// <summary>
        /// Every successful read result per property, paired with its rule; invisible or null
        /// results never land here.
        /// </summary>
        private Dictionary<PropertyName, List<ReadValueContainer>> _allEvaluatedReadProperties;
        /// <summary>
        /// One entry per write rule whose condition evaluated, kept even for properties that have
        /// no read value.
        /// </summary>
        private Dictionary<PropertyName, List<WriteValueContainer>> _allEvaluatedWriteProperties;

        private IRestClient _restClient;

        /// <summary>
        /// Holds only transformers that produced a non-null, convertible result, keyed by
        /// transformer name.
        /// </summary>
        private Dictionary<TransformerName, IDomainProperty> _transformVariables;
        private List<string> _allTransformerErrors;
        private List<string> _allErrorProperties;


        /// <summary>
        /// One engine per instance, so variables loaded by one evaluation call remain in its global
        /// scope for later scripts and calls.
        /// </summary>
        private Engine Engine { get; } = new Engine();

        /// <summary>
        /// Resolves the specification from the device through the shared service; when none exists
        /// it logs the device's type and protocol, then throws NotSupportedException, so an
        /// instance never exists without a specification.
        /// </summary>
        public AppSpecProperties(IRestClient client, Device device)
        {
            _restClient = client;
            _device = device;
            _appSpec = AppSpecService.Instance.GetAppSpecFor(_device);
            if (_appSpec == null)
            {
                LogService.Instance.Log(nameof(AppSpecProperties), $"Specification for Device {_device.FabricationNumber} with Devicetype {_device.DeviceIdentification.DeviceType} and Protocol {_device.DeviceIdentification.ProtocolVersion}");
                throw new NotSupportedException($"Specification for Device {_device.FabricationNumber} with Devicetype {_device.DeviceIdentification.DeviceType} and Protocol {_device.DeviceIdentification.ProtocolVersion}");
            }
        }

        /// <summary>
        /// Converts the DTO to the model used by EvaluateProperties and keeps the DTO for
        /// EvaluateLabelConditions; no lookup is made, so a specification that fails to convert
        /// surfaces here.
        /// </summary>
        public AppSpecProperties(Device device, AppSpecDto appSpecDto)
        {
            _device = device;
            _appSpec = appSpecDto.ToModel();
            _appSpecDto = appSpecDto;
        }

        /// <summary>
        /// Setters replace the collection wholesale, and the next EvaluateProperties call replaces
        /// it again.
        /// </summary>
        public Dictionary<PropertyName, IDomainProperty> EvaluatedProperties
        {
            get { return _evaluatedProperties; }
            set { _evaluatedProperties = value; }
        }

        public Dictionary<PropertyName, string> ErrorProperties
        {
            get { return _errorProperties; }
            set { _errorProperties = value; }
        }

        public List<string> AllErrorProperties
        {
            get { return _allErrorProperties; }
            set { _allErrorProperties = value; }
        }


        public Dictionary<PropertyName, List<ConditionalRefText>> EvaluatedLabelConditions
        {
            get { return _evaluatedLabelConditions; }
            set { _evaluatedLabelConditions = value; }
        }

        public List<string> ErrorLabelConditions
        {
            get { return _errorLabelConditions; }
            set { _errorLabelConditions = value; }
        }


        public Dictionary<PropertyName, List<ReadValueContainer>> AllEvaluatedReadProperties
        {
            get { return _allEvaluatedReadProperties; }
            set { _allEvaluatedReadProperties = value; }
        }

        public Dictionary<PropertyName, List<WriteValueContainer>> AllEvaluatedWriteProperties
        {
            get { return _allEvaluatedWriteProperties; }
            set { _allEvaluatedWriteProperties = value; }
        }

        public Dictionary<ActionName, List<WriteValueContainer>> AllEvaluatedActions
        {
            get { return _allEvaluatedActions; }
            set { _allEvaluatedActions = value; }
        }

        public Dictionary<ActionName, IDomainProperty> EvaluatedActions
        {
            get { return _evaluatedActions; }
            set { _evaluatedActions = value; }
        }


        public Dictionary<ActionName, string> ErrorActions
        {
            get { return _errorActions; }
            set { _errorActions = value; }
        }

        public List<string> AllErrorActions
        {
            get { return _allErrorActions; }
            set { _allErrorActions = value; }
        }


        public Dictionary<TransformerName, IDomainProperty> EvaluatedTransformers
        {
            get { return _transformVariables; }
            set { _transformVariables = value; }
        }


        public List<string> AllTransformerErrors
        {
            get { return _allTransformerErrors; }
            set { _allTransformerErrors = value; }
        }


        /// <summary>
        /// Runs every label condition script and records each boolean outcome per property together
        /// with the condition's localization key.
        /// </summary>
        public void EvaluateLabelConditions(Dictionary<VariableName, IDomainProperty> readValues)
        {
            // Only the two label collections are reset here; the property, action and transformer
            // results from EvaluateProperties are left as they are.
            _evaluatedLabelConditions = new Dictionary<PropertyName, List<ConditionalRefText>>();
            _errorLabelConditions = new List<string>();
            // Loads the read values into the engine so condition scripts can reference them by
            // variable name.
            Engine.SetAppSpecVars(readValues);
            foreach (PropertyDto property in _appSpecDto.DeviceFunctions.Properties)
            {
                if (property.Label != null)
                {
                    foreach (var conditionalRefText in property.Label.ConditionalRefText)
                    {
                        try
                        {
                            // An empty or null condition is skipped silently and produces neither
                            // a result nor an error entry.
                            if (!string.IsNullOrEmpty(conditionalRefText.Condition))
                            {
                                JsValue result =
                                    Engine.Execute(conditionalRefText.Condition).GetCompletionValue();

                                // A script that yields null or undefined is turned into an
                                // ArgumentException, so it ends up as an error message instead of
                                // a false value.
                                if (result.IsNull() || result.IsUndefined())
                                {
                                    throw new ArgumentException("Condition could not be evaluated");
                                }

                                var conditionalRefTexAppSpec = new ConditionalRefText()
                                {
                                    Value = result.AsBoolean(),
                                    LocalizationKey = conditionalRefText.ReferenceText.LocalizationKey,
                                    Condition = conditionalRefText.Condition
                                };

                                var propertyName = property.PropertyName;
                                // Groups the results by property: the first result creates the
                                // list and later ones append to it in specification order.
                                if (_evaluatedLabelConditions.ContainsKey(propertyName))
                                {
                                    _evaluatedLabelConditions[propertyName].Add(conditionalRefTexAppSpec);
                                }
                                else
                                {
                                    _evaluatedLabelConditions.Add(propertyName,
                                        new List<ConditionalRefText>() { conditionalRefTexAppSpec });
                                }
                            }

                        }
                        catch (System.ArgumentException e)
                        {
                            // Both catch paths write the same message format; only this one
                            // conditional text is dropped, and the loop continues with the next
                            // one.
                            _errorLabelConditions.Add("Condition for localization key: " + conditionalRefText.ReferenceText.LocalizationKey + " could not be evaluated, Please Check .: " + e.Message);
                        }
                        catch (Exception e)
                        {
                            _errorLabelConditions.Add("Condition for localization key: " + conditionalRefText.ReferenceText.LocalizationKey + " could not be evaluated, Please Check .: " + e.Message);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Evaluates transformers, then property read and write rules, then action rules, all
        /// against the same engine state.
        /// </summary>
        public void EvaluateProperties(Dictionary<VariableName, IDomainProperty> readValues)
        {
            // Recreates the eleven result and error collections so nothing carries over from a
            // previous call; the label collections are not touched.
            _evaluatedProperties = new Dictionary<PropertyName, IDomainProperty>();
            _transformVariables = new Dictionary<TransformerName, IDomainProperty>();
            _allTransformerErrors = new List<string>();
            _errorProperties = new Dictionary<PropertyName, string>();
            _allErrorProperties = new List<string>();
            _allEvaluatedReadProperties = new Dictionary<PropertyName, List<ReadValueContainer>>();
            _allEvaluatedWriteProperties = new Dictionary<PropertyName, List<WriteValueContainer>>();
            _evaluatedActions = new Dictionary<ActionName, IDomainProperty>();
            _allEvaluatedActions = new Dictionary<ActionName, List<WriteValueContainer>>();
            _allErrorActions = new List<string>();
            _errorActions = new Dictionary<ActionName, string>();

            // Read values have to be in the engine before any transformer runs, because
            // transformer scripts are evaluated against them.
            Engine.SetAppSpecVars(readValues);


            foreach (var transformVariable in _appSpec.DeviceFunctions.Transformers)
            {
                IDomainProperty temp;
                // A transformer that fails or yields nothing is simply absent from the dictionary;
                // its error, if any, is recorded in _allTransformerErrors.
                if (TryToEvaluateTransformer(transformVariable.Value, out temp))
                {
                    _transformVariables.Add(transformVariable.Key, temp);
                }
            }
            // Loaded only after all transformers have run, so in this pass these variables are
            // visible to the property and action scripts but not to the transformer scripts.
            Engine.SetAppSpecTransVars(_transformVariables);

            foreach (var property in _appSpec.DeviceFunctions.Properties)
            {
                foreach (var rule in property.Value.Read)
                {
                    // The first read rule that yields a visible value wins and later rules are
                    // skipped. For rules A and B, if A's result is invisible, an error is recorded
                    // and B is tried; if B succeeds it is stored, even though the error from A
                    // stays in ErrorProperties.
                    if (!_evaluatedProperties.ContainsKey(property.Key))
                    {
                        ReadValue(property.Key, rule, property.Value.LabelLocalizationKey);
                    }
                }
                // Writes run after all reads for the property, so they can adjust the value the
                // reads stored.
                foreach (var write in property.Value.Write)
                {
                    WriteValue(property.Key, write, property.Value.LabelLocalizationKey);
                }
            }

            // Actions run last, after transformer variables are loaded; like properties, each
            // write rule is evaluated in specification order.
            foreach (var deviceActions in _appSpec.DeviceFunctions.Actions)
            {
                foreach (var write in deviceActions.Value.Write)
                {
                    ActionValue(deviceActions.Key, write);
                }

            }
        }

        /// <summary>
        /// Runs one transformer script and converts its completion value to a domain property of
        /// the declared data type; it returns true only when both steps succeed.
        /// </summary>
        private bool TryToEvaluateTransformer(Transformer transformer, out IDomainProperty domainProperty)
        {
            domainProperty = null;

            // A missing transformer or an empty script returns false without recording an error.
            if (transformer == null || string.IsNullOrEmpty(transformer.Transformation))
            {
                return false;
            }
            TransformerName name = transformer.Name;
            try
            {
                JsValue result = Engine.Execute(transformer.Transformation).GetCompletionValue();

                // A null or undefined result also returns false with no error recorded, so the
                // transformer just does not appear.
                if (result.IsNull() || result.IsUndefined())
                {
                    return false;
                }

                // The conversion uses the transformer's DataType; ConversionException from it is
                // caught below.
                domainProperty = result.ConvertToDomainProperty(transformer.DataType);
                return true;
            }
            catch (ConversionException e)
            {
                // Each catch path writes the same text to the log service, to the separate logger
                // and to _allTransformerErrors, then falls through to return false.
                LogService.Instance.Error(nameof(AppSpecProperties), $"TRANSFORMATION: {name} | could not be evaluated. Please Check the transformation: {transformer.Transformation}. Exception: {e.Message}");

                Log.WriteLog(nameof(AppSpecProperties) + $" TRANSFORMATION: {name} | could not be evaluated. Please Check the transformation: {transformer.Transformation}. Exception: {e.Message}");
                _allTransformerErrors.Add(nameof(AppSpecProperties) + $" TRANSFORMATION: {name} | could not be evaluated. Please Check the transformation: {transformer.Transformation}. Exception: {e.Message}");
            }
            catch (ArgumentException e)
            {
                LogService.Instance.Error(nameof(AppSpecProperties), $"TRANSFORMATION: {name} | could not be evaluated. Please Check the transformation: {transformer.Transformation}. Exception: {e.Message}");
                Log.WriteLog(nameof(AppSpecProperties) + $" TRANSFORMATION: {name} | could not be evaluated. Please Check the transformation: {transformer.Transformation}. Exception: {e.Message}");
                _allTransformerErrors.Add(nameof(AppSpecProperties) + $" TRANSFORMATION: {name} | could not be evaluated. Please Check the transformation: {transformer.Transformation}. Exception: {e.Message}");
            }
            catch (Exception e)
            {
                LogService.Instance.Error(nameof(AppSpecProperties), $"TRANSFORMATION: {name} | could not be evaluated. Please Check the transformation: {transformer.Transformation}. Exception: {e.Message}");

                Log.WriteLog(nameof(AppSpecProperties) + $" TRANSFORMATION: {name} | could not be evaluated. Please Check the transformation: {transformer.Transformation}. Exception: {e.Message}");
                _allTransformerErrors.Add(nameof(AppSpecProperties) + $" TRANSFORMATION: {name} | could not be evaluated. Please Check the transformation: {transformer.Transformation}. Exception: {e.Message}");
            }
            return false;
        }


        /// <summary>
        /// Evaluates one read rule through the shared utility. It stores the result only when it is
        /// non-null and visible; every other outcome becomes a recorded error.
        /// </summary>
        private void ReadValue(PropertyName propertyName, Read read, string labelLocalizationKey)
        {
            try
            {

                // A new logger is created on each call, and a missing device gives a null
                // fabrication number instead of throwing.
                var appSpecReadValue = AppSpecReadPropertyUtil.ReadValue(propertyName, read, labelLocalizationKey, _device?.FabricationNumber, Engine, new SimpleApplianceLogger());
                if (appSpecReadValue != null && appSpecReadValue.IsVisible == true)
                {
                    _evaluatedProperties[propertyName] = appSpecReadValue;
                }
                else
                {
                    // Thrown on purpose so the catch below records the error; it also skips the
                    // tracking step, so _allEvaluatedReadProperties holds only visible results.
                    throw new ArgumentException($"READ: {propertyName} | could not be read, please check data type and conditions");
                }

                // The first successful read creates the list and later ones append to it.
                if (_allEvaluatedReadProperties.ContainsKey(propertyName))
                {
                    _allEvaluatedReadProperties[propertyName].Add(new ReadValueContainer()
                    {
                        read = read,
                        domainProperty = appSpecReadValue
                    });
                }
                else
                {
                    _allEvaluatedReadProperties[propertyName] = new List<ReadValueContainer>()
                {
                    new ReadValueContainer()
                    {
                        read = read,
                        domainProperty = appSpecReadValue
                    }
                };
                }

                if (_evaluatedProperties.ContainsKey(propertyName))
                {
                    appSpecReadValue.IsWritable = _evaluatedProperties[propertyName].IsWritable;
                }
            }
            catch (ArgumentException e)
            {
                // Keeps only the first message per property, which may come from an earlier read
                // or write rule.
                if (!ErrorProperties.ContainsKey(propertyName))
                {
                    _errorProperties.Add(propertyName, $"{propertyName} Read Condition could not be evaluated, Please Check the Condition.: {e.Message}");
                }
                // The warning text differs between the two catch paths, but the stored message is
                // the same read-condition text in both.
                LogService.Instance.Warning(nameof(AppSpecProperties), $"{propertyName} Condition could not be evaluated, Please Check the Condition.: {e.Message}");
                _allErrorProperties.Add($"{propertyName} Read Condition could not be evaluated, Please Check the Condition.: {e.Message}");
                Log.WriteLog($"{propertyName} Read Condition could not be evaluated, Please Check the Condition.: {e.Message}");
            }
            catch (Exception e)
            {
                if (!ErrorProperties.ContainsKey(propertyName))
                {
                    _errorProperties.Add(propertyName, $"{propertyName} Read Condition could not be evaluated, Please Check the Condition.: {e.Message}");
                }
                LogService.Instance.Warning(nameof(AppSpecProperties), $"{propertyName} Property could not be evaluated.: {e.Message}");
                _allErrorProperties.Add($"{propertyName} Read Condition could not be evaluated, Please Check the Condition.: {e.Message}");
                Log.WriteLog($"{propertyName} Read Condition could not be evaluated, Please Check the Condition.: {e.Message}");
            }


        }

        /// <summary>
        /// Evaluates one action write rule. Only a non-empty condition can create an entry, so a
        /// rule without a condition adds neither a result nor an error.
        /// </summary>
        private void ActionValue(ActionName key, Write write)
        {
            try
            {
                string condition = write.Condition;
                bool value = false;

                if (!string.IsNullOrEmpty(condition))
                {
                    JsValue result = Engine.Execute(condition).GetCompletionValue();

                    if (result.IsNull() || result.IsUndefined())
                    {
                        throw new ArgumentException("Condition could not be evaluated");
                    }

                    // The result is converted with AsBoolean; if the conversion fails, the error
                    // lands in one of the catch paths below.
                    value = result.AsBoolean();
                    LogService.Instance.Info(nameof(AppSpecProperties), $"WRITE: {key} | condition: '{write.Condition}' => '{value}'");
                    // The first write whose condition evaluates wins, even when it is false. For
                    // writes [false, true], the action is stored with IsWritable and IsVisible
                    // both false, and the second write is only logged.
                    if (!EvaluatedActions.ContainsKey(key))
                    {
                        // Visibility and writability of the action both come from the single
                        // condition result.
                        var domainProperty = new DomainProperty<bool>() { IsWritable = value, IsVisible = value };
                        if (write.RestActions != null)
                        {
                            domainProperty.RestActions = write.RestActions;
                        }

                        EvaluatedActions.Add(key, domainProperty);

                        //track all written values into
                        if (_allEvaluatedActions.ContainsKey(key))
                        {
                            _allEvaluatedActions[key].Add(new WriteValueContainer()
                            {
                                write = write,
                                domainProperty = new DomainProperty<bool>() { IsWritable = value }
                            });
                        }
                        else
                        {
                            _allEvaluatedActions[key] = new List<WriteValueContainer>()
                            {
                                new WriteValueContainer()
                                {
                                    write = write,
                                    domainProperty = new DomainProperty<bool>() { IsWritable = value}
                                }
                            };
                        }
                    }
                }
            }
            catch (ArgumentException e)
            {
                // Keeps the first message per action; every message also goes to _allErrorActions,
                // but the action errors are not written to the separate logger.
                if (!ErrorActions.ContainsKey(key))
                {
                    ErrorActions.Add(key, $"{key} Write Condition could not be evaluated, Please Check the Condition.: {e.Message}");
                }

                LogService.Instance.Warning(nameof(AppSpecProperties), $"{key} Condition could not be evaluated, Please Check the Condition.: {e.Message}");
                _allErrorActions.Add($"{key} Write Condition could not be evaluated, Please Check the Condition.: {e.Message}");
            }
            catch (Exception e)
            {
                if (!ErrorActions.ContainsKey(key))
                {
                    ErrorActions.Add(key, $"{key} Write Condition could not be evaluated, Please Check the Condition.: {e.Message}");
                }

                LogService.Instance.Warning(nameof(AppSpecProperties), $"{key} Property could not be evaluated.: {e.Message}");
                _allErrorActions.Add($"{key} Write Condition could not be evaluated, Please Check the Condition.: {e.Message}");
            }
        }

        /// <summary>
        /// Evaluates one property write rule. It decides writability, copies REST actions and their
        /// enum values onto the property, and records the rule's result.
        /// </summary>
        private void WriteValue(PropertyName propertyName, Write write, string labelLocalizationKey)
        {
            try
            {
                string condition = write.Condition;
                bool value = false;

                // Unlike ActionValue, an empty condition here means writable, so the value becomes
                // true.
                if (!string.IsNullOrEmpty(condition))
                {
                    JsValue result = Engine.Execute(condition).GetCompletionValue();

                    if (result.IsNull() || result.IsUndefined())
                    {
                        throw new ArgumentException("Condition could not be evaluated");
                    }

                    value = result.AsBoolean();
                }
                else
                {
                    value = true;
                }

                LogService.Instance.Info(nameof(AppSpecProperties), $"WRITE: {propertyName} | condition: '{write.Condition}' => '{value}'");
                if (!_evaluatedProperties.ContainsKey(propertyName))
                {
                    var temp = new DomainProperty<bool>();
                    temp.IsWritable = value;
                    temp.LabelLocalizationKey = labelLocalizationKey;
                }
                else
                {
                    // Each write assigns IsWritable again, so the last rule that evaluates wins.
                    // For writes [true, false], the property ends up not writable; a write whose
                    // condition fails leaves the earlier value in place.
                    _evaluatedProperties[propertyName].IsWritable = value;
                    if (write.RestActions != null)
                    {
                        // Replaces any RestActions set by an earlier write or by the read; a null
                        // RestActions keeps the earlier ones.
                        _evaluatedProperties[propertyName].RestActions = write.RestActions;
                        foreach (var singleRestAction in write.RestActions)
                        {
                            foreach (var payLoadheader in singleRestAction.PayloadParameters)
                            {
                                if (payLoadheader.Enums?.Items != null)
                                {
                                    // Builds two lists in step, index-aligned. Enum items (0,"k0")
                                    // and (1,"k1") give PossibleValues [0,1] and
                                    // PossibleLocalizedValues ["k0","k1"].
                                    List<object> ordList = new List<object>();
                                    List<string> locList = new List<string>();
                                    foreach (var enumItem in payLoadheader.Enums.Items)
                                    {
                                        ordList.Add(enumItem.Ordinal);
                                        locList.Add(enumItem.LocalizationKey);
                                    }
                                    // A later payload parameter that has enums replaces the lists
                                    // built from an earlier one.
                                    _evaluatedProperties[propertyName].PossibleValues = ordList;
                                    _evaluatedProperties[propertyName].PossibleLocalizedValues = locList;
                                }
                            }
                        }

                    }
                }

                //track all written values into                            
                if (_allEvaluatedWriteProperties.ContainsKey(propertyName))
                {
                    // Tracks every write whose condition evaluated, including writes for
                    // properties that have no stored read value.
                    _allEvaluatedWriteProperties[propertyName].Add(new WriteValueContainer()
                    {
                        write = write,
                        domainProperty = new DomainProperty<bool>() { IsWritable = value, LabelLocalizationKey = labelLocalizationKey }
                    });
                }
                else
                {
                    _allEvaluatedWriteProperties[propertyName] = new List<WriteValueContainer>()
                    {
                        new WriteValueContainer()
                        {
                            write = write,
                            domainProperty = new DomainProperty<bool>() { IsWritable = value, LabelLocalizationKey = labelLocalizationKey }
                        }
                    };
                }
            }
            catch (ArgumentException e)
            {
                // Shares ErrorProperties with ReadValue, so a write error is only kept there when
                // no read error for the property was recorded first.
                if (!ErrorProperties.ContainsKey(propertyName))
                {
                    _errorProperties.Add(propertyName, $"{propertyName} Write Condition could not be evaluated, Please Check the Condition.: {e.Message}");
                }
                LogService.Instance.Warning(nameof(AppSpecProperties), $"{propertyName} Condition could not be evaluated, Please Check the Condition.: {e.Message}");
                _allErrorProperties.Add($"{propertyName} Write Condition could not be evaluated, Please Check the Condition.: {e.Message}");
            }
            catch (Exception e)
            {
                if (!ErrorProperties.ContainsKey(propertyName))
                {
                    _errorProperties.Add(propertyName, $"{propertyName} Write Condition could not be evaluated, Please Check the Condition.: {e.Message}");
                }
                LogService.Instance.Warning(nameof(AppSpecProperties), $"{propertyName} Property could not be evaluated.: {e.Message}");
                _allErrorProperties.Add($"{propertyName} Write Condition could not be evaluated, Please Check the Condition.: {e.Message}");
            }
        }
    }

    /// <summary>
    /// One evaluated label condition: the condition script, the localization key it guards, and the
    /// boolean result it produced.
    /// </summary>
    public class ConditionalRefText
    {
        public string Condition { get; set; }
        public string LocalizationKey { get; set; }
        public bool Value { get; set; }
    }


    /// <summary>
    /// Pairs a read rule with the visible value it produced, so callers can see which rule yielded
    /// which value.
    /// </summary>
    public class ReadValueContainer
    {
        public Torrito.Core.ApplianceSpecification.Model.Read read;
        public IDomainProperty domainProperty;
    }

    /// <summary>
    /// Pairs a write or action rule with a bool property whose IsWritable holds that rule's
    /// condition result.
    /// </summary>
    public class WriteValueContainer
    {
        public Torrito.Core.ApplianceSpecification.Model.Write write;
        public IDomainProperty domainProperty;
    }
}
