/*
 * Holds one appliance, known by a string identifier and a device type, with models keyed by their
 * Type, the observed variable, property and action names, and dictionaries that evaluation code in
 * the same assembly fills. The public read-only properties hand out a new shallow copy of an
 * internal dictionary on each read, so callers can add or remove keys freely but share the values
 * and lists inside. Change notification goes through OnPropertyChanged, and Dispose releases
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Torrito.Core.Appliances.Model;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.ApplianceSpecification;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.Model;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Logging;
using Torrito.Core.DomainMapping;

namespace Torrito.Core.Appliances
{
    public class Appliance : INotifyPropertyChanged, IDisposable
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Keyed by Type, so each model Type can hold at most one model; adding a second model of
        /// the same Type through Add throws.
        /// </summary>
        public Dictionary<Type, ApplianceModel> Models { get; } = new Dictionary<Type, ApplianceModel>();
        /// <summary>
        /// These Observed members have no initializer and stay null until code elsewhere in the
        /// assembly assigns them.
        /// </summary>
        internal HashSet<VariableName> ObservedVariableNames { get; set; }
        internal List<Variable> ObservedVariables { get; set; }
        internal IDictionary<PropertyName, List<string>> ObservedPropertyNames { get; set; }
        internal IDictionary<Property, List<string>> ObservedProperties { get; set; }
        internal IDictionary<ActionName, List<string>> ObservedActionNames { get; set; }
        internal IDictionary<DeviceAction, List<string>> ObservedActions { get; set; }

        // Get and set internal values resulting from evaluations
        internal Dictionary<PropertyName, IDomainProperty> EvaluatedProperties { get; } = new Dictionary<PropertyName, IDomainProperty>();
        internal Dictionary<PropertyName, List<ConditionalRefText>> EvaluatedLabelConditions { get; } = new Dictionary<PropertyName, List<ConditionalRefText>>();
        /// <summary>
        /// Each name maps to a list of containers rather than one value; the public copies share
        /// these list objects.
        /// </summary>
        internal Dictionary<PropertyName, List<ReadValueContainer>> AllEvaluatedReadProperties { get; } = new Dictionary<PropertyName, List<ReadValueContainer>>();
        internal Dictionary<PropertyName, List<WriteValueContainer>> AllEvaluatedWriteProperties { get; } = new Dictionary<PropertyName, List<WriteValueContainer>>();
        internal Dictionary<ActionName, List<WriteValueContainer>> AllEvaluatedActions { get; } = new Dictionary<ActionName, List<WriteValueContainer>>();
        internal Dictionary<ActionName, IDomainProperty> EvaluatedActions { get; } = new Dictionary<ActionName, IDomainProperty>();
        internal Dictionary<TransformerName, IDomainProperty> EvaluatedTransformers { get; } = new Dictionary<TransformerName, IDomainProperty>();

        /// <summary>
        /// Neither argument is checked, so a null identifier is stored as given.
        /// </summary>
        public Appliance(string identifier, DeviceTypeEnum deviceType)
        {
            this.Identifier = identifier;
            this.DeviceType = deviceType;
        }

        public string Identifier { get; private set; }
        public DeviceTypeEnum DeviceType { get; private set; }

        // Return all properties
        public Dictionary<PropertyName, IDomainProperty> Properties
        {
            get
            {
                // Only the dictionary is copied, so callers can add or remove keys without
                // touching evaluated state, but the values are shared. Each read builds a new
                // copy, so read it once outside loops. The evaluation changes it under this lock.
                lock (this)
                    return new Dictionary<PropertyName, IDomainProperty>(EvaluatedProperties);
            }
        }
        // Return all label conditions
        public Dictionary<PropertyName, List<ConditionalRefText>> LabelConditions
        {
            get
            {
                // A shallow copy: the lists of conditional texts are the same objects as in the
                // evaluated state, so editing one changes it there too.
                return new Dictionary<PropertyName, List<ConditionalRefText>>(EvaluatedLabelConditions);
            }
        }
        // Return all read/write properties
        public Dictionary<PropertyName, List<ReadValueContainer>> AllReadProperties
        {
            get
            {
                return new Dictionary<PropertyName, List<ReadValueContainer>>(AllEvaluatedReadProperties);
            }
        }
        /// <summary>
        /// Like AllReadProperties, each read builds a fresh dictionary over the same
        /// write-container lists.
        /// </summary>
        public Dictionary<PropertyName, List<WriteValueContainer>> AllWriteProperties
        {
            get
            {
                return new Dictionary<PropertyName, List<WriteValueContainer>>(AllEvaluatedWriteProperties);
            }
        }
        // Return all actions
        public Dictionary<ActionName, List<WriteValueContainer>> AllActions
        {
            get
            {
                return new Dictionary<ActionName, List<WriteValueContainer>>(AllEvaluatedActions);
            }
        }

        /// <summary>
        /// Copies EvaluatedActions under the same lock on this object that Properties takes.
        /// </summary>
        public Dictionary<ActionName, IDomainProperty> Actions
        {
            get
            {
                lock (this)
                    return new Dictionary<ActionName, IDomainProperty>(EvaluatedActions);
            }
        }

        #region NotifyPropertyChanged

        public void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null and the call does nothing; otherwise every
            // handler receives this appliance as sender.
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        #region Dispose
        /// <summary>
        /// Holds no resources, so callers may call Dispose any number of times and keep using the
        /// object afterwards.
        /// </summary>
        public void Dispose()
        {
            // nothing
        }

        #endregion
    }
}
