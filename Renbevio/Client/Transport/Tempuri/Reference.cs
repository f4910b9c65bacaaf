namespace Renbevio.Client.Transport.Tempuri {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Public_Transport_Route", Namespace="http://schemas.datacontract.org/2004/07/iGARLATOR_Business_Objects")]
    [System.SerializableAttribute()]
    public partial class Public_Transport_Route : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Ext_MapIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Ext_UniqueIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short Full_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Drawing.Image ImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Is_RoutedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MapIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Drawing.Color RouteColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Drawing.Color RouteTextColorField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ext_MapId {
            get {
                return this.Ext_MapIdField;
            }
            set {
                if ((object.ReferenceEquals(this.Ext_MapIdField, value) != true)) {
                    this.Ext_MapIdField = value;
                    this.RaisePropertyChanged("Ext_MapId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ext_UniqueId {
            get {
                return this.Ext_UniqueIdField;
            }
            set {
                if ((object.ReferenceEquals(this.Ext_UniqueIdField, value) != true)) {
                    this.Ext_UniqueIdField = value;
                    this.RaisePropertyChanged("Ext_UniqueId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Full_Id {
            get {
                return this.Full_IdField;
            }
            set {
                if ((this.Full_IdField.Equals(value) != true)) {
                    this.Full_IdField = value;
                    this.RaisePropertyChanged("Full_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Drawing.Image Image {
            get {
                return this.ImageField;
            }
            set {
                if ((object.ReferenceEquals(this.ImageField, value) != true)) {
                    this.ImageField = value;
                    this.RaisePropertyChanged("Image");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Is_Routed {
            get {
                return this.Is_RoutedField;
            }
            set {
                if ((this.Is_RoutedField.Equals(value) != true)) {
                    this.Is_RoutedField = value;
                    this.RaisePropertyChanged("Is_Routed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MapId {
            get {
                return this.MapIdField;
            }
            set {
                if ((object.ReferenceEquals(this.MapIdField, value) != true)) {
                    this.MapIdField = value;
                    this.RaisePropertyChanged("MapId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Drawing.Color RouteColor {
            get {
                return this.RouteColorField;
            }
            set {
                if ((this.RouteColorField.Equals(value) != true)) {
                    this.RouteColorField = value;
                    this.RaisePropertyChanged("RouteColor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Drawing.Color RouteTextColor {
            get {
                return this.RouteTextColorField;
            }
            set {
                if ((this.RouteTextColorField.Equals(value) != true)) {
                    this.RouteTextColorField = value;
                    this.RaisePropertyChanged("RouteTextColor");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="General_Position", Namespace="http://schemas.datacontract.org/2004/07/iGARLATOR_Business_Objects")]
    [System.SerializableAttribute()]
    public partial class General_Position : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Device.Location.GeoCoordinate CoordinateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double HeadingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SpeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime TimestampField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Device.Location.GeoCoordinate Coordinate
        {
            get
            {
                return this.CoordinateField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CoordinateField, value) != true))
                {
                    this.CoordinateField = value;
                    this.RaisePropertyChanged("Coordinate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Heading {
            get {
                return this.HeadingField;
            }
            set {
                if ((this.HeadingField.Equals(value) != true)) {
                    this.HeadingField = value;
                    this.RaisePropertyChanged("Heading");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Speed {
            get {
                return this.SpeedField;
            }
            set {
                if ((this.SpeedField.Equals(value) != true)) {
                    this.SpeedField = value;
                    this.RaisePropertyChanged("Speed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Timestamp {
            get {
                return this.TimestampField;
            }
            set {
                if ((this.TimestampField.Equals(value) != true)) {
                    this.TimestampField = value;
                    this.RaisePropertyChanged("Timestamp");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Route_Stop", Namespace="http://schemas.datacontract.org/2004/07/iGARLATOR_Business_Objects")]
    [System.SerializableAttribute()]
    public partial class Route_Stop : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Current_Bus_StatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Ext_MapIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Ext_UniqueIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long Full_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TripReaderDataTypes.PathLine Geo_PathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Device.Location.GeoCoordinate GeocoordinateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MapIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Matches_RouteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SequenceField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Current_Bus_Status {
            get {
                return this.Current_Bus_StatusField;
            }
            set {
                if ((object.ReferenceEquals(this.Current_Bus_StatusField, value) != true)) {
                    this.Current_Bus_StatusField = value;
                    this.RaisePropertyChanged("Current_Bus_Status");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ext_MapId {
            get {
                return this.Ext_MapIdField;
            }
            set {
                if ((object.ReferenceEquals(this.Ext_MapIdField, value) != true)) {
                    this.Ext_MapIdField = value;
                    this.RaisePropertyChanged("Ext_MapId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ext_UniqueId {
            get {
                return this.Ext_UniqueIdField;
            }
            set {
                if ((object.ReferenceEquals(this.Ext_UniqueIdField, value) != true)) {
                    this.Ext_UniqueIdField = value;
                    this.RaisePropertyChanged("Ext_UniqueId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Full_Id {
            get {
                return this.Full_IdField;
            }
            set {
                if ((this.Full_IdField.Equals(value) != true)) {
                    this.Full_IdField = value;
                    this.RaisePropertyChanged("Full_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TripReaderDataTypes.PathLine Geo_Path {
            get {
                return this.Geo_PathField;
            }
            set {
                if ((object.ReferenceEquals(this.Geo_PathField, value) != true)) {
                    this.Geo_PathField = value;
                    this.RaisePropertyChanged("Geo_Path");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Device.Location.GeoCoordinate Geocoordinate {
            get {
                return this.GeocoordinateField;
            }
            set {
                if ((object.ReferenceEquals(this.GeocoordinateField, value) != true)) {
                    this.GeocoordinateField = value;
                    this.RaisePropertyChanged("Geocoordinate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MapId {
            get {
                return this.MapIdField;
            }
            set {
                if ((object.ReferenceEquals(this.MapIdField, value) != true)) {
                    this.MapIdField = value;
                    this.RaisePropertyChanged("MapId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Matches_Route {
            get {
                return this.Matches_RouteField;
            }
            set {
                if ((this.Matches_RouteField.Equals(value) != true)) {
                    this.Matches_RouteField = value;
                    this.RaisePropertyChanged("Matches_Route");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Sequence {
            get {
                return this.SequenceField;
            }
            set {
                if ((this.SequenceField.Equals(value) != true)) {
                    this.SequenceField = value;
                    this.RaisePropertyChanged("Sequence");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Public_Transport_Route_Pattern_Request", Namespace="http://schemas.datacontract.org/2004/07/iGARLATOR_Business_Objects")]
    [System.SerializableAttribute()]
    public partial class Public_Transport_Route_Pattern_Request : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long Full_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TripReaderDataTypes.PathLine PatternField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Full_Id {
            get {
                return this.Full_IdField;
            }
            set {
                if ((this.Full_IdField.Equals(value) != true)) {
                    this.Full_IdField = value;
                    this.RaisePropertyChanged("Full_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TripReaderDataTypes.PathLine Pattern {
            get {
                return this.PatternField;
            }
            set {
                if ((object.ReferenceEquals(this.PatternField, value) != true)) {
                    this.PatternField = value;
                    this.RaisePropertyChanged("Pattern");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace Renbevio.Client.Transport.Tempuri {
    using System.Runtime.Serialization;
    using System;
    

    [System.Runtime.Serialization.DataContractAttribute(Name="iGARLATOR_Public_Transport_Consumer.Public_Transport_Survey_Types", Namespace="http://tempuri.org/")]
    public enum iGARLATOR_Public_Transport_ConsumerPublic_Transport_Survey_Types : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Issue_Report_Survey_Type = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Route_And_Vehicle_Info_Survey_Type = 1,
    }
    
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Services.iGARLATOR_Public_Transport_Consumer")]
    public interface iGARLATOR_Public_Transport_Consumer {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Server_OK", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Server_OKResponse")]
        System.IAsyncResult BeginServer_OK(System.AsyncCallback callback, object asyncState);
        
        void EndServer_OK(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_All_Routes", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_All_RoutesResponse")]
        System.IAsyncResult BeginGet_All_Routes(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.DateTime For_Date, bool Full_Info, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        RenbeVio_Public_Transport_Routes EndGet_All_Routes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_All_Routes_Compressed", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_All_Routes_CompressedRes" +
            "ponse")]
        System.IAsyncResult BeginGet_All_Routes_Compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.DateTime For_Date, bool Full_Info, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        byte[] EndGet_All_Routes_Compressed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Full_Flat_Routes_List", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Full_Flat_Routes_ListRespons" +
            "e")]
        System.IAsyncResult BeginGet_Full_Flat_Routes_List(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.DateTime For_Date, bool Full_Info, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        System.Collections.Generic.List<Public_Transport_Route> EndGet_Full_Flat_Routes_List(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Full_Flat_Routes_List_Compress" +
            "ed", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Full_Flat_Routes_List_Compressed" +
            "Response")]
        System.IAsyncResult BeginGet_Full_Flat_Routes_List_Compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.DateTime For_Date, bool Full_Info, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        byte[] EndGet_Full_Flat_Routes_List_Compressed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/M_Get_Full_Flat_Routes_List_" +
            "Compressed", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/M_Get_Full_Flat_Routes_List_" +
            "CompressedResponse")]
        System.IAsyncResult BeginM_Get_Full_Flat_Routes_List_Compressed(byte[] SecurityID, System.DateTime For_Date, bool Full_Info, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        byte[] EndM_Get_Full_Flat_Routes_List_Compressed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Map_Items_for_Route", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Map_Items_for_RouteRespo" +
            "nse")]
        System.IAsyncResult BeginGet_Map_Items_for_Route(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, General_Position Position, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        Public_Transport_Objects EndGet_Map_Items_for_Route(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Map_Items_for_Route_Compres" +
            "sed", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Map_Items_for_Route_Compressed" +
            "Response")]
        System.IAsyncResult BeginGet_Map_Items_for_Route_Compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, General_Position Position, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        byte[] EndGet_Map_Items_for_Route_Compressed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/M_Get_Map_Items_for_Route_Co" +
            "mpressed", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/M_Get_Map_Items_for_Route_Co" +
            "mpressedResponse")]
        System.IAsyncResult BeginM_Get_Map_Items_for_Route_Compressed(byte[] SecurityID, Public_Transport_Route Route, General_Position Position, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        byte[] EndM_Get_Map_Items_for_Route_Compressed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Public_Transport_Object" +
            "s", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Public_Transport_Objects" +
            "Response")]
        System.IAsyncResult BeginGet_Public_Transport_Objects(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.DateTime For_Date, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        Public_Transport_Objects EndGet_Public_Transport_Objects(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Public_Transport_Rout" +
            "e_Details", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Public_Transport_Rout" +
            "e_DetailsResponse")]
        System.IAsyncResult BeginGet_Public_Transport_Route_Details(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, System.DateTime For_Date, string Shape_ID, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        Public_Transport_Objects EndGet_Public_Transport_Route_Details(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Public_Transport_Patt" +
            "ern_Details", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Public_Transport_Patt" +
            "ern_DetailsResponse")]
        System.IAsyncResult BeginGet_Public_Transport_Pattern_Details(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.Collections.Generic.List<Public_Transport_Route_Pattern_Request> Patterns, System.DateTime For_Date, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        System.Collections.Generic.List<Public_Transport_Route_Pattern_Request> EndGet_Public_Transport_Pattern_Details(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Public_Transport_Rout" +
            "e_Details_Compressed", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Public_Transport_Rout" +
            "e_Details_CompressedResponse")]
        System.IAsyncResult BeginGet_Public_Transport_Route_Details_Compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, System.DateTime For_Date, string Shape_ID, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        byte[] EndGet_Public_Transport_Route_Details_Compressed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/M_Get_Public_Transport_Rou" +
            "te_Details_Compressed", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/M_Get_Public_Transport_Rou" +
            "te_Details_CompressedResponse")]
        System.IAsyncResult BeginM_Get_Public_Transport_Route_Details_Compressed(byte[] SecurityID, Public_Transport_Route Route, string Shape_ID, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        byte[] EndM_Get_Public_Transport_Route_Details_Compressed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Public_Transport_Rout" +
            "e_Schedule", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Public_Transport_Rout" +
            "e_ScheduleResponse")]
        System.IAsyncResult BeginGet_Public_Transport_Route_Schedule(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, System.DateTime After_Date, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        Public_Transport_Objects EndGet_Public_Transport_Route_Schedule(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Public_Transport_Rout" +
            "e_Schedule_Compressed", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Public_Transport_Rout" +
            "e_Schedule_CompressedResponse")]
        System.IAsyncResult BeginGet_Public_Transport_Route_Schedule_Compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, System.DateTime After_Date, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        byte[] EndGet_Public_Transport_Route_Schedule_Compressed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/M_Get_Public_Transport_Ro" +
            "ute_Schedule_Compressed", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/M_Get_Public_Transport_Ro" +
            "ute_Schedule_CompressedResponse")]
        System.IAsyncResult BeginM_Get_Public_Transport_Route_Schedule_Compressed(byte[] SecurityID, Public_Transport_Route Route, System.DateTime After_Date, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        byte[] EndM_Get_Public_Transport_Route_Schedule_Compressed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Public_Transport_Rout" +
            "e_Daily_Schedule_At_Stop", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Public_Transport_Rout" +
            "e_Daily_Schedule_At_StopResponse")]
        System.IAsyncResult BeginGet_Public_Transport_Route_Daily_Schedule_At_Stop(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, Route_Stop Route_Stop, System.DateTime After_Date, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        Public_Transport_Objects EndGet_Public_Transport_Route_Daily_Schedule_At_Stop(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Public_Transport_Rout" +
            "e_Daily_Schedule_At_Stop_Compressed", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Public_Transport_Rout" +
            "e_Daily_Schedule_At_Stop_CompressedResponse")]
        System.IAsyncResult BeginGet_Public_Transport_Route_Daily_Schedule_At_Stop_Compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, Route_Stop Route_Stop, System.DateTime After_Date, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        byte[] EndGet_Public_Transport_Route_Daily_Schedule_At_Stop_Compressed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Public_Transport_Surv" +
            "ey_Items", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Public_Transport_Surv" +
            "ey_ItemsResponse")]
        System.IAsyncResult BeginGet_Public_Transport_Survey_Items(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, iGARLATOR_Public_Transport_ConsumerPublic_Transport_Survey_Types Survey_Type, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        Public_Transport_Survey_Items EndGet_Public_Transport_Survey_Items(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Questions", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_QuestionsResponse")]
        System.IAsyncResult BeginGet_Questions(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        System.Collections.Generic.List<Questionnaire_Type_Detail> EndGet_Questions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Questions_compressed", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Get_Questions_compressedRespon" +
            "se")]
        System.IAsyncResult BeginGet_Questions_compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        byte[] EndGet_Questions_compressed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/M_Get_Questions_compressed", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/M_Get_Questions_compressedRespon" +
            "se")]
        System.IAsyncResult BeginM_Get_Questions_compressed(byte[] SecurityID, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        byte[] EndM_Get_Questions_compressed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Set_Questions_Answers", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Set_Questions_AnswersRespons" +
            "e")]
        System.IAsyncResult BeginSet_Questions_Answers(byte[] SecurityID, System.Collections.Generic.List<Questionnaire_Response> Reported, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        System.Collections.Generic.List<Questionnaire_Response> EndSet_Questions_Answers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/M_Set_Questions_Answers", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/M_Set_Questions_AnswersRespons" +
            "e")]
        System.IAsyncResult BeginM_Set_Questions_Answers(byte[] SecurityID, System.Collections.Generic.List<Questionnaire_Response> Reported, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="Result")]
        System.Collections.Generic.List<Questionnaire_Response> EndM_Set_Questions_Answers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Report_Survey_Items", ReplyAction="http://tempuri.org/iGARLATOR_Public_Transport_Consumer/Report_Survey_ItemsRespon" +
            "se")]
        System.IAsyncResult BeginReport_Survey_Items(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.Collections.Generic.List<Public_Transport_Survey_Report_Item> Survey_Items, System.AsyncCallback callback, object asyncState);
        
        void EndReport_Survey_Items(System.IAsyncResult result);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RenbeVio_Public_Transport_Routes", Namespace="http://RenbeVio_Business_Objects")]
    [System.SerializableAttribute()]
    public partial class RenbeVio_Public_Transport_Routes : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> AlertsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Public_Transport_Route> RoutesField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> Alerts {
            get {
                return this.AlertsField;
            }
            set {
                if ((object.ReferenceEquals(this.AlertsField, value) != true)) {
                    this.AlertsField = value;
                    this.RaisePropertyChanged("Alerts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Public_Transport_Route> Routes {
            get {
                return this.RoutesField;
            }
            set {
                if ((object.ReferenceEquals(this.RoutesField, value) != true)) {
                    this.RoutesField = value;
                    this.RaisePropertyChanged("Routes");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Public_Transport_Objects", Namespace="http://schemas.datacontract.org/2004/07/iGARLATOR_Business_Objects")]
    [System.SerializableAttribute()]
    public partial class Public_Transport_Objects : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> AlertsField;

    
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> Alerts {
            get {
                return this.AlertsField;
            }
            set {
                if ((object.ReferenceEquals(this.AlertsField, value) != true)) {
                    this.AlertsField = value;
                    this.RaisePropertyChanged("Alerts");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Public_Transport_Survey_Report_Item", Namespace="http://schemas.datacontract.org/2004/07/iGARLATOR_Business_Objects")]
    [System.SerializableAttribute()]
    public partial class Public_Transport_Survey_Report_Item : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] Background_ImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Public_Transport_Route Route_Of_ConcernField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoutingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubjectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Questionnaire_Response> Survey_ResponsesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short Survey_TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Unit_IDField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Background_Image {
            get {
                return this.Background_ImageField;
            }
            set {
                if ((object.ReferenceEquals(this.Background_ImageField, value) != true)) {
                    this.Background_ImageField = value;
                    this.RaisePropertyChanged("Background_Image");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Public_Transport_Route Route_Of_Concern {
            get {
                return this.Route_Of_ConcernField;
            }
            set {
                if ((object.ReferenceEquals(this.Route_Of_ConcernField, value) != true)) {
                    this.Route_Of_ConcernField = value;
                    this.RaisePropertyChanged("Route_Of_Concern");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Routing {
            get {
                return this.RoutingField;
            }
            set {
                if ((object.ReferenceEquals(this.RoutingField, value) != true)) {
                    this.RoutingField = value;
                    this.RaisePropertyChanged("Routing");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Subject {
            get {
                return this.SubjectField;
            }
            set {
                if ((object.ReferenceEquals(this.SubjectField, value) != true)) {
                    this.SubjectField = value;
                    this.RaisePropertyChanged("Subject");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Questionnaire_Response> Survey_Responses {
            get {
                return this.Survey_ResponsesField;
            }
            set {
                if ((object.ReferenceEquals(this.Survey_ResponsesField, value) != true)) {
                    this.Survey_ResponsesField = value;
                    this.RaisePropertyChanged("Survey_Responses");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Survey_Type {
            get {
                return this.Survey_TypeField;
            }
            set {
                if ((this.Survey_TypeField.Equals(value) != true)) {
                    this.Survey_TypeField = value;
                    this.RaisePropertyChanged("Survey_Type");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Unit_ID {
            get {
                return this.Unit_IDField;
            }
            set {
                if ((object.ReferenceEquals(this.Unit_IDField, value) != true)) {
                    this.Unit_IDField = value;
                    this.RaisePropertyChanged("Unit_ID");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
}
