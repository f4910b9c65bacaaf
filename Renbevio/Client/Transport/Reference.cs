namespace Renbevio.Client.Transport {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Public_Transport_Route_Extended_Info", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Public_Trans" +
        "port")]
    public class Public_Transport_Route_Extended_Info : Public_Transport_Route {
        
        private System.Collections.Generic.List<Route_Details> Route_InfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Route_Details> Route_Info {
            get {
                return this.Route_InfoField;
            }
            set {
                this.Route_InfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Route_Details", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Public_Transp" +
        "ort")]
    public class Route_Details : object {
        
        private bool Is_MainField;
        
        private System.Collections.Generic.List<Route_Path_Point> PathField;
        
        private string Shape_IDField;
        
        private string SignField;
        
        private System.Collections.Generic.List<Route_Stop> StopsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Is_Main {
            get {
                return this.Is_MainField;
            }
            set {
                this.Is_MainField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Route_Path_Point> Path {
            get {
                return this.PathField;
            }
            set {
                this.PathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Shape_ID {
            get {
                return this.Shape_IDField;
            }
            set {
                this.Shape_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sign {
            get {
                return this.SignField;
            }
            set {
                this.SignField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Route_Stop> Stops {
            get {
                return this.StopsField;
            }
            set {
                this.StopsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Route_Path_Point", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Public_Transpor" +
        "t")]
    public class Route_Path_Point : General_Position {
        
        private int Point_SequenceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Point_Sequence {
            get {
                return this.Point_SequenceField;
            }
            set {
                this.Point_SequenceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Route_Stop", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Public_Transpo" +
        "rt")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Route_Pattern_Details.Route_Pattern_Stop))]
    public class Route_Stop : Physical_Stop {
        
        private double Distance_From_StartField;
        
        private int Stop_SequenceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Distance_From_Start {
            get {
                return this.Distance_From_StartField;
            }
            set {
                this.Distance_From_StartField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Stop_Sequence {
            get {
                return this.Stop_SequenceField;
            }
            set {
                this.Stop_SequenceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="General_Position", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.General" +
        "")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Route_Path_Point))]
    public class General_Position : object {
        
        private double LatField;
        
        private double LonField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Lat {
            get {
                return this.LatField;
            }
            set {
                this.LatField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Lon {
            get {
                return this.LonField;
            }
            set {
                this.LonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Physical_Stop", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objects.Public_Tran" +
        "sport")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Route_Stop))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Route_Pattern_Details.Route_Pattern_Stop))]
    public class Physical_Stop : object {
        
        private string DescriptitionField;
        
        private bool IS_FavoriteField;
        
        private int Internal_Stop_IDField;
        
        private string Location_TypeField;
        
        private string NameField;

        private General_Position On_Route_PositionField;

        private General_Position PositionField;

        private string Stop_CodeField;

        private string Stop_IDField;

        private string URLField;

        #region ctor
        public Physical_Stop() : base()
        {
        }
        #endregion ctor

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Descriptition {
            get {
                return this.DescriptitionField;
            }
            set {
                this.DescriptitionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IS_Favorite {
            get {
                return this.IS_FavoriteField;
            }
            set {
                this.IS_FavoriteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Internal_Stop_ID {
            get {
                return this.Internal_Stop_IDField;
            }
            set {
                this.Internal_Stop_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Location_Type {
            get {
                return this.Location_TypeField;
            }
            set {
                this.Location_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public General_Position On_Route_Position {
            get {
                return this.On_Route_PositionField;
            }
            set {
                this.On_Route_PositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public General_Position Position {
            get {
                return this.PositionField;
            }
            set {
                this.PositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Stop_Code {
            get {
                return this.Stop_CodeField;
            }
            set {
                this.Stop_CodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Stop_ID {
            get {
                return this.Stop_IDField;
            }
            set {
                this.Stop_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string URL {
            get {
                return this.URLField;
            }
            set {
                this.URLField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Route_Pattern_Details", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Object" +
        "s.Public_Transport")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Pattern_Flat_Item))]
    public class Route_Pattern_Details : object {
        
        private bool Is_BaseField;
        
        private System.Collections.Generic.List<Route_Path_Point> PathField;
        
        private string Shape_IDField;
        
        private string SignField;
        
        private System.Collections.Generic.List<Route_Pattern_Details.Route_Pattern_Stop> StopsField;

        #region ctor
        public Route_Pattern_Details() : base()
        {
        }
        #endregion ctor
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Is_Base {
            get {
                return this.Is_BaseField;
            }
            set {
                this.Is_BaseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Route_Path_Point> Path {
            get {
                return this.PathField;
            }
            set {
                this.PathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Shape_ID {
            get {
                return this.Shape_IDField;
            }
            set {
                this.Shape_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sign {
            get {
                return this.SignField;
            }
            set {
                this.SignField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Route_Pattern_Details.Route_Pattern_Stop> Stops {
            get {
                return this.StopsField;
            }
            set {
                this.StopsField = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="Route_Pattern_Details.Route_Pattern_Stop", Namespace="http://schemas.datacontract.org/2004/07" +
            "/GARLATOR.SDK.Objects.Web_Objects.Public_Transport")]
        public class Route_Pattern_Stop : Route_Stop {
            
            private System.Collections.Generic.List<System.DateTime> Schedule_TimeField;
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.Collections.Generic.List<System.DateTime> Schedule_Time {
                get {
                    return this.Schedule_TimeField;
                }
                set {
                    this.Schedule_TimeField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Pattern_Flat_Item", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.Web_Objec" +
        "ts.Public_Transport")]
    public class Pattern_Flat_Item : Route_Pattern_Details {
        
        private bool Have_FavoritesField;
        
        private Public_Transport_Route Route_InfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Have_Favorites {
            get {
                return this.Have_FavoritesField;
            }
            set {
                this.Have_FavoritesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Public_Transport_Route Route_Info {
            get {
                return this.Route_InfoField;
            }
            set {
                this.Route_InfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="General_Arround_Object", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Object" +
        "s.Web_Objects.General")]
    public class General_Arround_Object : object {
        
        private string DescriptionField;
        
        private int Distance_From_MeField;
        
        private string InfoField;
        
        private int Internal_Agency_IDField;
        
        private int Item_IDField;
        
        private General_Arround_Object.Item_Types Item_TypeField;
        
        private string NameField;
        
        private General_Position PositionField;
        
        private Public_Transport_Route RouteField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Distance_From_Me {
            get {
                return this.Distance_From_MeField;
            }
            set {
                this.Distance_From_MeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Info {
            get {
                return this.InfoField;
            }
            set {
                this.InfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Internal_Agency_ID {
            get {
                return this.Internal_Agency_IDField;
            }
            set {
                this.Internal_Agency_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Item_ID {
            get {
                return this.Item_IDField;
            }
            set {
                this.Item_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public General_Arround_Object.Item_Types Item_Type {
            get {
                return this.Item_TypeField;
            }
            set {
                this.Item_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public General_Position Position {
            get {
                return this.PositionField;
            }
            set {
                this.PositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Public_Transport_Route Route {
            get {
                return this.RouteField;
            }
            set {
                this.RouteField = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="General_Arround_Object.Item_Types", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.S" +
            "DK.Objects.Web_Objects.General")]
        public enum Item_Types {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Bike = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Car = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Boat = 3,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Train = 4,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Tram = 5,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Bus = 6,
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Public_Transport_Route_Pattern_Request", Namespace="http://schemas.datacontract.org/2004/07/BP" +
        "I.SDK.Objects.Web_Objects.Public_Transport")]
    public class Public_Transport_Route_Pattern_Request : object {
        
        private int Agency_IDField;
        
        private int Internal_Route_IDField;
        
        private string Shape_IDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Agency_ID {
            get {
                return this.Agency_IDField;
            }
            set {
                this.Agency_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Internal_Route_ID {
            get {
                return this.Internal_Route_IDField;
            }
            set {
                this.Internal_Route_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Shape_ID {
            get {
                return this.Shape_IDField;
            }
            set {
                this.Shape_IDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Public_Transport_Survey", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects" +
        ".Web_Objects.Public_Transport")]
    public class Public_Transport_Survey : object {
        
        private string DescriptionField;
        
        private string HeaderField;
        
        private bool IS_SurveyField;
        
        private byte[] IconField;
        
        private int Item_IDField;
        
        private int Miles_RewardField;
        
        private int Parent_Item_IDField;
        
        private bool Rating_Is_NeededField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Header {
            get {
                return this.HeaderField;
            }
            set {
                this.HeaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IS_Survey {
            get {
                return this.IS_SurveyField;
            }
            set {
                this.IS_SurveyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Icon {
            get {
                return this.IconField;
            }
            set {
                this.IconField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Item_ID {
            get {
                return this.Item_IDField;
            }
            set {
                this.Item_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Miles_Reward {
            get {
                return this.Miles_RewardField;
            }
            set {
                this.Miles_RewardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Parent_Item_ID {
            get {
                return this.Parent_Item_IDField;
            }
            set {
                this.Parent_Item_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Rating_Is_Needed {
            get {
                return this.Rating_Is_NeededField;
            }
            set {
                this.Rating_Is_NeededField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Questionnaire", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects.W" +
        "eb_Objects.Feedbacks")]
    public class Questionnaire : object {
        
        private string Icon_URLField;
        
        private int Order_IDField;
        
        private string Questionnaire_DescriptionField;
        
        private int Questionnaire_IDField;
        
        private System.Collections.Generic.List<User_Feedback_Item> Questionnaire_ItemsField;
        
        private string Questionnaire_NameField;
        
        private Questionnaire.Questionnaire_Types Questionnaire_TypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Icon_URL {
            get {
                return this.Icon_URLField;
            }
            set {
                this.Icon_URLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Order_ID {
            get {
                return this.Order_IDField;
            }
            set {
                this.Order_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Questionnaire_Description {
            get {
                return this.Questionnaire_DescriptionField;
            }
            set {
                this.Questionnaire_DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Questionnaire_ID {
            get {
                return this.Questionnaire_IDField;
            }
            set {
                this.Questionnaire_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<User_Feedback_Item> Questionnaire_Items {
            get {
                return this.Questionnaire_ItemsField;
            }
            set {
                this.Questionnaire_ItemsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Questionnaire_Name {
            get {
                return this.Questionnaire_NameField;
            }
            set {
                this.Questionnaire_NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Questionnaire.Questionnaire_Types Questionnaire_Type {
            get {
                return this.Questionnaire_TypeField;
            }
            set {
                this.Questionnaire_TypeField = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="Questionnaire.Questionnaire_Types", Namespace="http://schemas.datacontract.org/2004/07" +
            "/GARLATOR.SDK.Objects.Web_Objects.Feedbacks")]
        public enum Questionnaire_Types {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Survey = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Agency_Feedback = 1,
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="User_Feedback_Item", Namespace="http://schemas.datacontract.org/2004/07/GARLATOR.SDK.Objects." +
        "Web_Objects.Feedbacks")]
    public class User_Feedback_Item : object {
        
        private User_Feedback_Item.Feedback_Type Feedback_Item_TypeField;
        
        private string Icon_URLField;
        
        private System.Collections.Generic.List<int> Int_ValuesField;
        
        private bool Is_MandatoryField;
        
        private string Item_DescriptionField;
        
        private int Item_IDField;
        
        private int Max_SelectionsField;
        
        private int Parent_Item_IDField;
        
        private System.Collections.Generic.List<User_Feedback_Item.Selection_Item> Selection_OptionsField;
        
        private string Text_ValueField;

        #region ctor
        public User_Feedback_Item() : base()
        {
        }
        #endregion ctor
        [System.Runtime.Serialization.DataMemberAttribute()]
        public User_Feedback_Item.Feedback_Type Feedback_Item_Type {
            get {
                return this.Feedback_Item_TypeField;
            }
            set {
                this.Feedback_Item_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Icon_URL {
            get {
                return this.Icon_URLField;
            }
            set {
                this.Icon_URLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<int> Int_Values {
            get {
                return this.Int_ValuesField;
            }
            set {
                this.Int_ValuesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Is_Mandatory {
            get {
                return this.Is_MandatoryField;
            }
            set {
                this.Is_MandatoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Item_Description {
            get {
                return this.Item_DescriptionField;
            }
            set {
                this.Item_DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Item_ID {
            get {
                return this.Item_IDField;
            }
            set {
                this.Item_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Max_Selections {
            get {
                return this.Max_SelectionsField;
            }
            set {
                this.Max_SelectionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Parent_Item_ID {
            get {
                return this.Parent_Item_IDField;
            }
            set {
                this.Parent_Item_IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<User_Feedback_Item.Selection_Item> Selection_Options {
            get {
                return this.Selection_OptionsField;
            }
            set {
                this.Selection_OptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text_Value {
            get {
                return this.Text_ValueField;
            }
            set {
                this.Text_ValueField = value;
            }
        }

        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="User_Feedback_Item.Selection_Item", Namespace="http://schemas.datacontract.org/2004/07/B" +
            "PI.SDK.Objects.Web_Objects.Feedbacks")]
        public class Selection_Item : object {
            
            private int Order_IDField;
            
            private string Text_DataField;
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int Order_ID {
                get {
                    return this.Order_IDField;
                }
                set {
                    this.Order_IDField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Text_Data {
                get {
                    return this.Text_DataField;
                }
                set {
                    this.Text_DataField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="User_Feedback_Item.Feedback_Type", Namespace="http://schemas.datacontract.org/2004/07/BP" +
            "I.SDK.Objects.Web_Objects.Feedbacks")]
        public enum Feedback_Type {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Header_Only = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Rating_Stars = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Yes_No_Check_Box = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Free_Text_Field = 3,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Radio_Box_Selections = 4,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Button_Sellection = 5,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Check_Boxes_Selection = 6,
        }
    }
}
