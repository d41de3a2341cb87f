/*
 * Maps a policy XML document onto classes for XmlSerializer, and defines the notifying script
 * entity that is exchanged with the web service DTOs. The XML chain runs Policy → Activity →
 * PolicySequence → PolicySequenceActivities → RunPowerShellScript. That activity's InArgs hold a
 * list of InArg entries, while its OutArgs and its view state each hold one Dictionary with a
 * single Boolean; PolicySequenceVariables holds the Variable list. Every element name, attribute
 * name and XML namespace is given explicitly, so an element below the root whose name or namespace
 * differs is skipped and its property stays null. MonScript takes a MonScriptDTO in through its
 * constructor and gives one back through ToDto, raising change notifications in every setter, and
 * MonScriptModel bundles one script with its parameter lists for DataContract serialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Caliburn.Micro;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Entities
{
    //Property
    [XmlRoot(ElementName = "Property", Namespace = "http://schemas.microsoft.com/winfx/2006/xaml")]
    public class Property
    {
        //name
        [XmlAttribute(AttributeName = "Name")]
        public string Name { get; set; }
        //type
        [XmlAttribute(AttributeName = "Type")]
        public string Type { get; set; }
    }

    //Members
    [XmlRoot(ElementName = "Members", Namespace = "http://schemas.microsoft.com/winfx/2006/xaml")]
    public class Members
    {
        //Property
        [XmlElement(ElementName = "Property", Namespace = "http://schemas.microsoft.com/winfx/2006/xaml")]
        public Property Property { get; set; }
    }

    //InArgument
    [XmlRoot(ElementName = "InArgument", Namespace = "http://schemas.microsoft.com/netfx/2009/xaml/activities")]
    public class InArgument
    {
        //TypeArguments
        [XmlAttribute(AttributeName = "TypeArguments", Namespace = "http://schemas.microsoft.com/winfx/2006/xaml")]
        public string TypeArguments { get; set; }
        /// <summary>
        /// XmlText binds the element's character content, so for an InArgument element carrying an
        /// x:TypeArguments attribute and the text abc, TypeArguments gets the attribute value and
        /// Text gets "abc".
        /// </summary>
        [XmlText]
        public string Text { get; set; }
    }

    //InArg.Arg
    [XmlRoot(ElementName = "InArg.Arg", Namespace = "clr-namespace:PolicyExecutor;assembly=PolicyExecutionEngine")]
    public class InArgArg
    {
        //InArgument
        [XmlElement(ElementName = "InArgument", Namespace = "http://schemas.microsoft.com/netfx/2009/xaml/activities")]
        public InArgument InArgument { get; set; }
    }

    //InArg
    [XmlRoot(ElementName = "InArg", Namespace = "clr-namespace:PolicyExecutor;assembly=PolicyExecutionEngine")]
    public class InArg
    {
        //InArg.Arg
        [XmlElement(ElementName = "InArg.Arg", Namespace = "clr-namespace:PolicyExecutor;assembly=PolicyExecutionEngine")]
        public InArgArg InArgArg { get; set; }
        //Item
        [XmlAttribute(AttributeName = "Item")]
        public string Item { get; set; }
        //ItemProp
        [XmlAttribute(AttributeName = "ItemProp")]
        public string ItemProp { get; set; }
        //Key
        [XmlAttribute(AttributeName = "Key", Namespace = "http://schemas.microsoft.com/winfx/2006/xaml")]
        public string Key { get; set; }
        //ArgType
        [XmlAttribute(AttributeName = "ArgType")]
        public string ArgType { get; set; }
        //DisplayArg
        [XmlAttribute(AttributeName = "DisplayArg")]
        public string DisplayArg { get; set; }
        //DisplayName
        [XmlAttribute(AttributeName = "DisplayName")]
        public string DisplayName { get; set; }
        //Name
        [XmlAttribute(AttributeName = "Name")]
        public string Name { get; set; }
        //isRequired
        [XmlAttribute(AttributeName = "isRequired")]
        public string IsRequired { get; set; }
    }

    //RunPowerShellScript.InArgs
    [XmlRoot(ElementName = "RunPowerShellScript.InArgs", Namespace = "clr-namespace:PolicyExecutor;assembly=PolicyExecutionEngine")]
    public class RunPowerShellScriptInArgs
    {
        //InArg
        [XmlElement(ElementName = "InArg", Namespace = "clr-namespace:PolicyExecutor;assembly=PolicyExecutionEngine")]
        public List<InArg> InArg { get; set; }
    }

    //Dictionary
    [XmlRoot(ElementName = "Dictionary", Namespace = "clr-namespace:System.Collections.Generic;assembly=mscorlib")]
    public class Dictionary
    {
        //TypeArguments
        [XmlAttribute(AttributeName = "TypeArguments", Namespace = "http://schemas.microsoft.com/winfx/2006/xaml")]
        public string TypeArguments { get; set; }
        //Boolean
        [XmlElement(ElementName = "Boolean", Namespace = "http://schemas.microsoft.com/winfx/2006/xaml")]
        public Boolean Boolean { get; set; }
    }

    //RunPowerShellScript.OutArgs
    [XmlRoot(ElementName = "RunPowerShellScript.OutArgs", Namespace = "clr-namespace:PolicyExecutor;assembly=PolicyExecutionEngine")]
    public class RunPowerShellScriptOutArgs
    {
        //Dictionary
        [XmlElement(ElementName = "Dictionary", Namespace = "clr-namespace:System.Collections.Generic;assembly=mscorlib")]
        public Dictionary Dictionary { get; set; }
    }

    //Boolean
    [XmlRoot(ElementName = "Boolean", Namespace = "http://schemas.microsoft.com/winfx/2006/xaml")]
    public class Boolean
    {
        //Key
        [XmlAttribute(AttributeName = "Key", Namespace = "http://schemas.microsoft.com/winfx/2006/xaml")]
        public string Key { get; set; }
        /// <summary>
        /// Key comes from the x:Key attribute and Text from the element's content, so a Boolean
        /// element with key K and content True gives Key "K" and Text "True"; Text stays a string
        /// and nothing here parses it to a bool.
        /// </summary>
        [XmlText]
        public string Text { get; set; }
    }

    //WorkflowViewStateService.ViewState
    [XmlRoot(ElementName = "WorkflowViewStateService.ViewState", Namespace = "http://schemas.microsoft.com/netfx/2009/xaml/activities/presentation")]
    public class WorkflowViewStateServiceViewState
    {
        //Dictionary
        [XmlElement(ElementName = "Dictionary", Namespace = "clr-namespace:System.Collections.Generic;assembly=mscorlib")]
        public Dictionary Dictionary { get; set; }
    }

    //RunPowerShellScript
    [XmlRoot(ElementName = "RunPowerShellScript", Namespace = "clr-namespace:PolicyExecutor;assembly=PolicyExecutionEngine")]
    public class RunPowerShellScript
    {
        //RunPowerShellScript.InArgs
        [XmlElement(ElementName = "RunPowerShellScript.InArgs", Namespace = "clr-namespace:PolicyExecutor;assembly=PolicyExecutionEngine")]
        public RunPowerShellScriptInArgs RunPowerShellScriptInArgs { get; set; }
        //RunPowerShellScript.OutArgs
        [XmlElement(ElementName = "RunPowerShellScript.OutArgs", Namespace = "clr-namespace:PolicyExecutor;assembly=PolicyExecutionEngine")]
        public RunPowerShellScriptOutArgs RunPowerShellScriptOutArgs { get; set; }
        //WorkflowViewStateService.ViewState
        [XmlElement(ElementName = "WorkflowViewStateService.ViewState", Namespace = "http://schemas.microsoft.com/netfx/2009/xaml/activities/presentation")]
        public WorkflowViewStateServiceViewState WorkflowViewStateServiceViewState { get; set; }
        //AssemblyName
        [XmlAttribute(AttributeName = "AssemblyName")]
        public string AssemblyName { get; set; }
        //DisplayName
        [XmlAttribute(AttributeName = "DisplayName")]
        public string DisplayName { get; set; }
        //VirtualizedContainerService.HintSize
        [XmlAttribute(AttributeName = "VirtualizedContainerService.HintSize", Namespace = "http://schemas.microsoft.com/netfx/2009/xaml/activities/presentation")]
        public string VirtualizedContainerServiceHintSize { get; set; }
        //Moniker
        [XmlAttribute(AttributeName = "Moniker")]
        public string Moniker { get; set; }
        //OutPut_64
        [XmlAttribute(AttributeName = "OutPut_64")]
        public string OutPut_64 { get; set; }
        //Result
        [XmlAttribute(AttributeName = "Result")]
        public string Result { get; set; }
        //ResultString
        [XmlAttribute(AttributeName = "ResultString")]
        public string ResultString { get; set; }
        //Results_x64
        [XmlAttribute(AttributeName = "Results_x64")]
        public string Results_x64 { get; set; }
        //RunAsCurrentLoggedOnUser
        [XmlAttribute(AttributeName = "RunAsCurrentLoggedOnUser")]
        public string RunAsCurrentLoggedOnUser { get; set; }
        //ScriptExecutionMethod
        [XmlAttribute(AttributeName = "ScriptExecutionMethod")]
        public string ScriptExecutionMethod { get; set; }
        //TypeName
        [XmlAttribute(AttributeName = "TypeName")]
        public string TypeName { get; set; }
        //genArgEvent
        [XmlAttribute(AttributeName = "genArgEvent")]
        public string GenArgEvent { get; set; }
        //m_bTextLinkChange
        [XmlAttribute(AttributeName = "m_bTextLinkChange")]
        public string M_bTextLinkChange { get; set; }
        //script
        [XmlAttribute(AttributeName = "script")]
        public string Script { get; set; }
    }

    //PolicySequence.Activities
    [XmlRoot(ElementName = "PolicySequence.Activities", Namespace = "clr-namespace:PolicyExecutor;assembly=PolicyExecutionEngine")]
    public class PolicySequenceActivities
    {
        //RunPowerShellScript
        [XmlElement(ElementName = "RunPowerShellScript", Namespace = "clr-namespace:PolicyExecutor;assembly=PolicyExecutionEngine")]
        public RunPowerShellScript RunPowerShellScript { get; set; }
    }

    //Variable
    [XmlRoot(ElementName = "Variable", Namespace = "http://schemas.microsoft.com/netfx/2009/xaml/activities")]
    public class Variable
    {
        //TypeArguments
        [XmlAttribute(AttributeName = "TypeArguments", Namespace = "http://schemas.microsoft.com/winfx/2006/xaml")]
        public string TypeArguments { get; set; }
        //Default
        [XmlAttribute(AttributeName = "Default")]
        public string Default { get; set; }
        //Name
        [XmlAttribute(AttributeName = "Name")]
        public string Name { get; set; }
    }

    //PolicySequence.Variables
    [XmlRoot(ElementName = "PolicySequence.Variables", Namespace = "clr-namespace:PolicyExecutor;assembly=PolicyExecutionEngine")]
    public class PolicySequenceVariables
    {
        //Variable
        [XmlElement(ElementName = "Variable", Namespace = "http://schemas.microsoft.com/netfx/2009/xaml/activities")]
        public List<Variable> Variable { get; set; }
    }

    //PolicySequence
    [XmlRoot(ElementName = "PolicySequence", Namespace = "clr-namespace:PolicyExecutor;assembly=PolicyExecutionEngine")]
    public class PolicySequence
    {
        //PolicySequence.Activities
        [XmlElement(ElementName = "PolicySequence.Activities", Namespace = "clr-namespace:PolicyExecutor;assembly=PolicyExecutionEngine")]
        public PolicySequenceActivities PolicySequenceActivities { get; set; }
        //PolicySequence.Variables
        [XmlElement(ElementName = "PolicySequence.Variables", Namespace = "clr-namespace:PolicyExecutor;assembly=PolicyExecutionEngine")]
        public PolicySequenceVariables PolicySequenceVariables { get; set; }
        //DisplayName
        [XmlAttribute(AttributeName = "DisplayName")]
        public string DisplayName { get; set; }
        //VirtualizedContainerService.HintSize
        [XmlAttribute(AttributeName = "VirtualizedContainerService.HintSize", Namespace = "http://schemas.microsoft.com/netfx/2009/xaml/activities/presentation")]
        public string VirtualizedContainerServiceHintSize { get; set; }
        //VisualBasic.Settings
        [XmlAttribute(AttributeName = "VisualBasic.Settings", Namespace = "clr-namespace:Microsoft.VisualBasic.Activities;assembly=System.Activities")]
        public string VisualBasicSettings { get; set; }
    }

    //Activity
    [XmlRoot(ElementName = "Activity", Namespace = "http://schemas.microsoft.com/netfx/2009/xaml/activities")]
        public class Activity
    {
        //Members
        [XmlElement(ElementName = "Members", Namespace = "http://schemas.microsoft.com/winfx/2006/xaml")]
        public Members Members { get; set; }
        //VirtualizedContainerService.HintSize
        [XmlElement(ElementName = "VirtualizedContainerService.HintSize", Namespace = "http://schemas.microsoft.com/netfx/2009/xaml/activities/presentation")]
        public string VirtualizedContainerServiceHintSize { get; set; }
        //VisualBasic.Settings
        [XmlElement(ElementName = "VisualBasic.Settings", Namespace = "clr-namespace:Microsoft.VisualBasic.Activities;assembly=System.Activities")]
        public string VisualBasicSettings { get; set; }
        //PolicySequence
        [XmlElement(ElementName = "PolicySequence", Namespace = "clr-namespace:PolicyExecutor;assembly=PolicyExecutionEngine")]
        public PolicySequence PolicySequence { get; set; }
        //Ignorable
        [XmlAttribute(AttributeName = "Ignorable", Namespace = "http://schemas.openxmlformats.org/markup-compatibility/2006")]
        public string Ignorable { get; set; }
        //Class
        [XmlAttribute(AttributeName = "Class", Namespace = "http://schemas.microsoft.com/winfx/2006/xaml")]
        public string Class { get; set; }
        //xmlns
        [XmlAttribute(AttributeName = "xmlns")]
        public string Xmlns { get; set; }
        //mc
        [XmlAttribute(AttributeName = "mc", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Mc { get; set; }
        //mva
        [XmlAttribute(AttributeName = "mva", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Mva { get; set; }
        //p
        [XmlAttribute(AttributeName = "p", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string P { get; set; }
        //sads
        [XmlAttribute(AttributeName = "sads", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Sads { get; set; }
        //sap
        [XmlAttribute(AttributeName = "sap", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Sap { get; set; }
        //scg
        [XmlAttribute(AttributeName = "scg", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string Scg { get; set; }
        //x
        [XmlAttribute(AttributeName = "x", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string X { get; set; }
    }

    //Policy
    [XmlRoot(ElementName = "Policy")]
    public class Policy
    {
        //Activity
        [XmlElement(ElementName = "Activity", Namespace = "http://schemas.microsoft.com/netfx/2009/xaml/activities")]
        public Activity Activity { get; set; }
        //ID
        [XmlAttribute(AttributeName = "ID")]
        public string ID { get; set; }
        //Name
        [XmlAttribute(AttributeName = "Name")]
        public string Name { get; set; }
        //Description
        [XmlAttribute(AttributeName = "Description")]
        public string Description { get; set; }
        //Version
        [XmlAttribute(AttributeName = "Version")]
        public string Version { get; set; }
        //RemoteCategory
        [XmlAttribute(AttributeName = "RemoteCategory")]
        public string RemoteCategory { get; set; }
        //ExecutionType
        [XmlAttribute(AttributeName = "ExecutionType")]
        public string ExecutionType { get; set; }
        //MinimumPSVersionRequired
        [XmlAttribute(AttributeName = "MinimumPSVersionRequired")]
        public string MinimumPSVersionRequired { get; set; }
    }

    /// <summary>
    /// With [DataContract], only properties marked [DataMember] are written by a
    /// DataContractSerializer; the private backing fields below are not serialized themselves.
    /// </summary>
    [DataContract]
    public class MonScript : PropertyChangedBase
    {
        /// <summary>
        /// Backing fields for the notifying properties; the constructor writes them only through
        /// the setters, while ToDto reads two of them directly.
        /// </summary>
        private int _i3d;
        private int _monScriptCategoryI3D;
        private string _name;
        private MonScriptKind _scriptKind;
        private MonScriptType _scriptType;
        private string _script;
        private int _exitCodeSuccess;
        private int _exitCodeWarning;
        private int _exitCodeError;
        private bool _isSelfHeal;
        private string _selfHealingScript;
        private int _selfHealingExitCodeSuccess;
        private int _selfHealingExitCodeError;
        private string _thirdPartyIdentifier;
        private string _articleCode;
        private string _uniqueId;

        /// <summary>
        /// Leaves every field at its default: 0 for the ints, null for the strings, false for
        /// IsSelfHeal and the zero value of each enum.
        /// </summary>
        public MonScript()
        {

        }

        /// <summary>
        /// Copies all sixteen DTO values through the public setters, so PropertyChanged fires only
        /// for a value that differs from the field's default. For example, an ExitCodeSuccess of 0
        /// raises nothing, because the field is already 0. The dto must be non-null, since the
        /// first read dereferences it.
        /// </summary>
        public MonScript(MonScriptDTO dto)
        {
            I3D = dto.I3D;
            MonScriptCategoryI3D = dto.MonScriptCategoryI3D;
            Name = dto.Name;
            ScriptKind = dto.ScriptKind;
            ScriptType = dto.ScriptType;
            Script = dto.Script;
            ExitCodeSuccess = dto.ExitCodeSuccess;
            ExitCodeWarning = dto.ExitCodeWarning;
            ExitCodeError = dto.ExitCodeError;
            IsSelfHeal = dto.IsSelfHeal;
            SelfHealingScript = dto.SelfHealingScript;
            SelfHealingExitCodeSuccess = dto.SelfHealingExitCodeSuccess;
            SelfHealingExitCodeError = dto.SelfHealingExitCodeError;
            ThirdPartyIdentifier = dto.ThirdPartyIdentifier;
            ArticleCode = dto.ArticleCode;
            UniqueId = dto.UniqueId;
        }

        /// <summary>
        /// Builds a new DTO from the current values and is the reverse of the DTO constructor, so
        /// new MonScript(dto).ToDto() carries the same sixteen values. ScriptType and
        /// SelfHealingScript are read from their fields, which hold exactly what their getters
        /// return.
        /// </summary>
        public MonScriptDTO ToDto()
        {
            // A new DTO is created on each call, so changes made to the returned object do not
            // flow back into this instance.
            return new MonScriptDTO
            {
                I3D = I3D,
                MonScriptCategoryI3D = MonScriptCategoryI3D,
                Name = Name,
                ScriptKind = ScriptKind,
                ScriptType = _scriptType,
                Script = Script,
                ExitCodeSuccess = ExitCodeSuccess,
                ExitCodeWarning = ExitCodeWarning,
                ExitCodeError = ExitCodeError,
                IsSelfHeal = IsSelfHeal,
                SelfHealingScript = _selfHealingScript,
                SelfHealingExitCodeSuccess = SelfHealingExitCodeSuccess,
                SelfHealingExitCodeError = SelfHealingExitCodeError,
                ThirdPartyIdentifier = ThirdPartyIdentifier,
                ArticleCode = ArticleCode,
                UniqueId = UniqueId
            };
        }
        /// <summary>
        /// Unlike the other properties, it has no [DataMember], so a DataContractSerializer leaves
        /// it out; the DTO constructor and ToDto still copy it.
        /// </summary>
        public int I3D
        {
            get => _i3d;
            // Caliburn's Set compares the old and new values, and only when they differ does it
            // store the new one and raise PropertyChanged with this property's name. Every setter
            // below follows the same pattern, so assigning an equal value is a no-op.
            set => Set(ref _i3d, value);
        }

       /// <summary>
       /// A plain int copied unchanged to and from the DTO; nothing here checks it against any
       /// existing category.
       /// </summary>
       [DataMember]
        public int MonScriptCategoryI3D
        {
            get => _monScriptCategoryI3D;
            set => Set(ref _monScriptCategoryI3D, value);
        }

        /// <summary>
        /// No trimming or null check, so an empty or null name is stored and serialized as given.
        /// </summary>
        [DataMember]
        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        /// <summary>
        /// Stored as the enum value the DTO supplies; Set compares enum values, so re-assigning the
        /// same kind raises no notification.
        /// </summary>
        [DataMember]
        public MonScriptKind ScriptKind
        {
            get => _scriptKind;
            set => Set(ref _scriptKind, value);
        }

        [DataMember]
        public MonScriptType ScriptType
        {
            get => _scriptType;
            set => Set(ref _scriptType, value);
        }

        /// <summary>
        /// Holds the script text as a single string; Set compares strings by value, so assigning
        /// equal text raises nothing even if it is a different string instance.
        /// </summary>
        [DataMember]
        public string Script
        {
            get => _script;
            set => Set(ref _script, value);
        }

        /// <summary>
        /// The three exit code properties have no range check, so negative values and duplicates
        /// across success, warning and error are all kept as given.
        /// </summary>
        [DataMember]
        public int ExitCodeSuccess
        {
            get => _exitCodeSuccess;
            set => Set(ref _exitCodeSuccess, value);
        }

        [DataMember]
        public int ExitCodeWarning
        {
            get => _exitCodeWarning;
            set => Set(ref _exitCodeWarning, value);
        }

        [DataMember]
        public int ExitCodeError
        {
            get => _exitCodeError;
            set => Set(ref _exitCodeError, value);
        }

        /// <summary>
        /// An independent flag; setting it does not clear or require SelfHealingScript or the
        /// self-healing exit codes, which keep their values either way.
        /// </summary>
        [DataMember]
        public bool IsSelfHeal
        {
            get => _isSelfHeal;
            set => Set(ref _isSelfHeal, value);
        }

        /// <summary>
        /// Kept even when IsSelfHeal is false, and copied to the DTO regardless.
        /// </summary>
        [DataMember]
        public string SelfHealingScript
        {
            get => _selfHealingScript;
            set => Set(ref _selfHealingScript, value);
        }

        /// <summary>
        /// Like the main exit codes, these self-healing codes are plain ints with no range check.
        /// </summary>
        [DataMember]
        public int SelfHealingExitCodeSuccess
        {
            get => _selfHealingExitCodeSuccess;
            set => Set(ref _selfHealingExitCodeSuccess, value);
        }

        [DataMember]
        public int SelfHealingExitCodeError
        {
            get => _selfHealingExitCodeError;
            set => Set(ref _selfHealingExitCodeError, value);
        }

        /// <summary>
        /// Optional string passed through unchanged; null stays null in ToDto.
        /// </summary>
        [DataMember]
        public string ThirdPartyIdentifier
        {
            get => _thirdPartyIdentifier;
            set => Set(ref _thirdPartyIdentifier, value);
        }

        [DataMember]
        public string ArticleCode
        {
            get => _articleCode;
            set => Set(ref _articleCode, value);
        }

        /// <summary>
        /// Passed through as text; nothing here generates it or checks its uniqueness.
        /// </summary>
        [DataMember]
        public string UniqueId
        {
            get => _uniqueId;
            set => Set(ref _uniqueId, value);
        }
    }

    /// <summary>
    /// Groups one MonScript with its parameter lists for DataContract transfer; no list is created
    /// here, so a new instance holds null for all three properties until they are assigned.
    /// </summary>
    [DataContract]
    public class MonScriptModel
    {
        /// <summary>
        /// Serialized through MonScript's own [DataMember] properties, so the script's I3D is not
        /// carried.
        /// </summary>
        [DataMember]
        public MonScript Script { get; set; }
        /// <summary>
        /// May be null or empty; an empty list and a null list serialize differently under
        /// DataContract.
        /// </summary>
        [DataMember]
        public List<MonScriptParameter> Parameters { get; set; }
        /// <summary>
        /// Same null-or-empty handling as Parameters.
        /// </summary>
        [DataMember]
        public List<MonScriptReturnParameter> ReturnParameters { get; set; }
    }
}
