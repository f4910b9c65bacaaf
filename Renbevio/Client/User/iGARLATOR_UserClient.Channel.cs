namespace Renbevio.Client.User {
    public partial class iGARLATOR_UserClient : System.ServiceModel.ClientBase<iGARLATOR_User>, iGARLATOR_User {
        System.IAsyncResult iGARLATOR_User.BeginServer_OK(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginServer_OK(callback, asyncState);
        }

        bool iGARLATOR_User.EndServer_OK(System.IAsyncResult result) {
            return base.Channel.EndServer_OK(result);
        }

        private System.IAsyncResult OnBeginServer_OK(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((iGARLATOR_User)(this)).BeginServer_OK(callback, asyncState);
        }

        private object[] OnEndServer_OK(System.IAsyncResult result) {
            bool retVal = ((iGARLATOR_User)(this)).EndServer_OK(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_User.BeginM_User_Login(System_Login_Request Login_Data, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginM_User_Login(Login_Data, callback, asyncState);
        }

        System_Login_Response iGARLATOR_User.EndM_User_Login(System.IAsyncResult result) {
            return base.Channel.EndM_User_Login(result);
        }

        private System.IAsyncResult OnBeginM_User_Login(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System_Login_Request Login_Data = ((System_Login_Request)(inValues[0]));
            return ((iGARLATOR_User)(this)).BeginM_User_Login(Login_Data, callback, asyncState);
        }

        private object[] OnEndM_User_Login(System.IAsyncResult result) {
            System_Login_Response retVal = ((iGARLATOR_User)(this)).EndM_User_Login(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_User.BeginM2_Set_User_Position_Compressed(byte[] SecurityID, User_Reported_Position Last_position, System.Collections.Generic.List<User_Reported_Position> Positions, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginM2_Set_User_Position_Compressed(SecurityID, Last_position, Positions, callback, asyncState);
        }

        private System.IAsyncResult OnBeginM2_Set_User_Position_Compressed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] SecurityID = ((byte[])(inValues[0]));
            User_Reported_Position Last_position = ((User_Reported_Position)(inValues[1]));
            System.Collections.Generic.List<User_Reported_Position> Positions = ((System.Collections.Generic.List<User_Reported_Position>)(inValues[2]));
            return ((iGARLATOR_User)(this)).BeginM2_Set_User_Position_Compressed(SecurityID, Last_position, Positions, callback, asyncState);
        }

        private object[] OnEndM2_Set_User_Position_Compressed(System.IAsyncResult result) {
            ((iGARLATOR_User)(this)).EndM2_Set_User_Position_Compressed(result);
            return null;
        }

        System.IAsyncResult iGARLATOR_User.BeginAdd_User_Favorites(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Favorite_Item Favorite, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAdd_User_Favorites(SecurityID, Favorite, callback, asyncState);
        }

        bool iGARLATOR_User.EndAdd_User_Favorites(System.IAsyncResult result) {
            return base.Channel.EndAdd_User_Favorites(result);
        }

        private System.IAsyncResult OnBeginAdd_User_Favorites(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, byte[]> SecurityID = ((System.Collections.Generic.Dictionary<int, byte[]>)(inValues[0]));
            Favorite_Item Favorite = ((Favorite_Item)(inValues[1]));
            return ((iGARLATOR_User)(this)).BeginAdd_User_Favorites(SecurityID, Favorite, callback, asyncState);
        }

        private object[] OnEndAdd_User_Favorites(System.IAsyncResult result) {
            bool retVal = ((iGARLATOR_User)(this)).EndAdd_User_Favorites(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_User.BeginM_Add_User_Favorites(byte[] SecurityID, Favorite_Item Favorite, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginM_Add_User_Favorites(SecurityID, Favorite, callback, asyncState);
        }

        bool iGARLATOR_User.EndM_Add_User_Favorites(System.IAsyncResult result) {
            return base.Channel.EndM_Add_User_Favorites(result);
        }

        private System.IAsyncResult OnBeginM_Add_User_Favorites(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] SecurityID = ((byte[])(inValues[0]));
            Favorite_Item Favorite = ((Favorite_Item)(inValues[1]));
            return ((iGARLATOR_User)(this)).BeginM_Add_User_Favorites(SecurityID, Favorite, callback, asyncState);
        }

        private object[] OnEndM_Add_User_Favorites(System.IAsyncResult result) {
            bool retVal = ((iGARLATOR_User)(this)).EndM_Add_User_Favorites(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_User.BeginRemove_User_Favorites(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Favorite_Item Favorite, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemove_User_Favorites(SecurityID, Favorite, callback, asyncState);
        }

        bool iGARLATOR_User.EndRemove_User_Favorites(System.IAsyncResult result) {
            return base.Channel.EndRemove_User_Favorites(result);
        }

        private System.IAsyncResult OnBeginRemove_User_Favorites(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, byte[]> SecurityID = ((System.Collections.Generic.Dictionary<int, byte[]>)(inValues[0]));
            Favorite_Item Favorite = ((Favorite_Item)(inValues[1]));
            return ((iGARLATOR_User)(this)).BeginRemove_User_Favorites(SecurityID, Favorite, callback, asyncState);
        }

        private object[] OnEndRemove_User_Favorites(System.IAsyncResult result) {
            bool retVal = ((iGARLATOR_User)(this)).EndRemove_User_Favorites(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_User.BeginM_Remove_User_Favorites(byte[] SecurityID, Favorite_Item Favorite, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginM_Remove_User_Favorites(SecurityID, Favorite, callback, asyncState);
        }

        bool iGARLATOR_User.EndM_Remove_User_Favorites(System.IAsyncResult result) {
            return base.Channel.EndM_Remove_User_Favorites(result);
        }

        private System.IAsyncResult OnBeginM_Remove_User_Favorites(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] SecurityID = ((byte[])(inValues[0]));
            Favorite_Item Favorite = ((Favorite_Item)(inValues[1]));
            return ((iGARLATOR_User)(this)).BeginM_Remove_User_Favorites(SecurityID, Favorite, callback, asyncState);
        }

        private object[] OnEndM_Remove_User_Favorites(System.IAsyncResult result) {
            bool retVal = ((iGARLATOR_User)(this)).EndM_Remove_User_Favorites(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_User.BeginGet_All_Tickers(byte[] SecurityID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_All_Tickers(SecurityID, callback, asyncState);
        }

        System.Collections.Generic.List<Msg_Ticker> iGARLATOR_User.EndGet_All_Tickers(System.IAsyncResult result) {
            return base.Channel.EndGet_All_Tickers(result);
        }

        private System.IAsyncResult OnBeginGet_All_Tickers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] SecurityID = ((byte[])(inValues[0]));
            return ((iGARLATOR_User)(this)).BeginGet_All_Tickers(SecurityID, callback, asyncState);
        }

        private object[] OnEndGet_All_Tickers(System.IAsyncResult result) {
            System.Collections.Generic.List<Msg_Ticker> retVal = ((iGARLATOR_User)(this)).EndGet_All_Tickers(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_User.BeginGet_General_Items(byte[] SecurityID, General_Position Position, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_General_Items(SecurityID, Position, callback, asyncState);
        }

        System.Collections.Generic.List<General_Arround_Object> iGARLATOR_User.EndGet_General_Items(System.IAsyncResult result) {
            return base.Channel.EndGet_General_Items(result);
        }

        private System.IAsyncResult OnBeginGet_General_Items(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] SecurityID = ((byte[])(inValues[0]));
            General_Position Position = ((General_Position)(inValues[1]));
            return ((iGARLATOR_User)(this)).BeginGet_General_Items(SecurityID, Position, callback, asyncState);
        }

        private object[] OnEndGet_General_Items(System.IAsyncResult result) {
            System.Collections.Generic.List<General_Arround_Object> retVal = ((iGARLATOR_User)(this)).EndGet_General_Items(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_User.BeginGet_Routes_Around_Compressed(byte[] SecurityID, General_Position Position, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_Routes_Around_Compressed(SecurityID, Position, callback, asyncState);
        }

        System.Collections.Generic.List<Public_Transport_Near_By_Route> iGARLATOR_User.EndGet_Routes_Around_Compressed(System.IAsyncResult result) {
            return base.Channel.EndGet_Routes_Around_Compressed(result);
        }

        private System.IAsyncResult OnBeginGet_Routes_Around_Compressed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] SecurityID = ((byte[])(inValues[0]));
            General_Position Position = ((General_Position)(inValues[1]));
            return ((iGARLATOR_User)(this)).BeginGet_Routes_Around_Compressed(SecurityID, Position, callback, asyncState);
        }

        private object[] OnEndGet_Routes_Around_Compressed(System.IAsyncResult result) {
            System.Collections.Generic.List<Public_Transport_Near_By_Route> retVal = ((iGARLATOR_User)(this)).EndGet_Routes_Around_Compressed(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_User.BeginGet_routes_Around(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_routes_Around(callback, asyncState);
        }

        System.Collections.Generic.List<Public_Transport_Near_By_Route> iGARLATOR_User.EndGet_routes_Around(System.IAsyncResult result) {
            return base.Channel.EndGet_routes_Around(result);
        }

        private System.IAsyncResult OnBeginGet_routes_Around(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((iGARLATOR_User)(this)).BeginGet_routes_Around(callback, asyncState);
        }

        private object[] OnEndGet_routes_Around(System.IAsyncResult result) {
            System.Collections.Generic.List<Public_Transport_Near_By_Route> retVal = ((iGARLATOR_User)(this)).EndGet_routes_Around(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_User.BeginGet_Agencies(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_Agencies(callback, asyncState);
        }

        System.Collections.Generic.List<Agency> iGARLATOR_User.EndGet_Agencies(System.IAsyncResult result) {
            return base.Channel.EndGet_Agencies(result);
        }

        private System.IAsyncResult OnBeginGet_Agencies(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((iGARLATOR_User)(this)).BeginGet_Agencies(callback, asyncState);
        }

        private object[] OnEndGet_Agencies(System.IAsyncResult result) {
            System.Collections.Generic.List<Agency> retVal = ((iGARLATOR_User)(this)).EndGet_Agencies(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_User.BeginGet_Routes_Around_Compressed_No_Siri(byte[] SecurityID, General_Position Position, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_Routes_Around_Compressed_No_Siri(SecurityID, Position, callback, asyncState);
        }

        System.Collections.Generic.List<Public_Transport_Near_By_Route> iGARLATOR_User.EndGet_Routes_Around_Compressed_No_Siri(System.IAsyncResult result) {
            return base.Channel.EndGet_Routes_Around_Compressed_No_Siri(result);
        }

        private System.IAsyncResult OnBeginGet_Routes_Around_Compressed_No_Siri(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] SecurityID = ((byte[])(inValues[0]));
            General_Position Position = ((General_Position)(inValues[1]));
            return ((iGARLATOR_User)(this)).BeginGet_Routes_Around_Compressed_No_Siri(SecurityID, Position, callback, asyncState);
        }

        private object[] OnEndGet_Routes_Around_Compressed_No_Siri(System.IAsyncResult result) {
            System.Collections.Generic.List<Public_Transport_Near_By_Route> retVal = ((iGARLATOR_User)(this)).EndGet_Routes_Around_Compressed_No_Siri(result);
            return new object[] {
                    retVal};
        }

        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        protected override iGARLATOR_User CreateChannel() {
            return new iGARLATOR_UserClientChannel(this);
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(string endpointConfigurationName) {
            if ((endpointConfigurationName == "Renbevio.Client.User.iGARLATOR_User")) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.MaxReceivedMessageSize = int.MaxValue;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfigurationName));
        }
        
        // .NET reads no configuration file, so no named endpoint carries an address.
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(string endpointConfigurationName) {
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfigurationName));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return GetBindingForEndpoint("Renbevio.Client.User.iGARLATOR_User");
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return GetEndpointAddress("Renbevio.Client.User.iGARLATOR_User");
        }

        private partial class iGARLATOR_UserClientChannel : System.ServiceModel.ClientBase<iGARLATOR_User>.ChannelBase<iGARLATOR_User>, iGARLATOR_User {
            public iGARLATOR_UserClientChannel(System.ServiceModel.ClientBase<iGARLATOR_User> client) : 
                    base(client) {
            }

            public System.IAsyncResult BeginServer_OK(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("Server_OK", _args, callback, asyncState);
                return _result;
            }

            public bool EndServer_OK(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("Server_OK", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginM_User_Login(System_Login_Request Login_Data, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = Login_Data;
                System.IAsyncResult _result = base.BeginInvoke("M_User_Login", _args, callback, asyncState);
                return _result;
            }

            public System_Login_Response EndM_User_Login(System.IAsyncResult result) {
                object[] _args = new object[0];
                System_Login_Response _result = ((System_Login_Response)(base.EndInvoke("M_User_Login", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginM2_Set_User_Position_Compressed(byte[] SecurityID, User_Reported_Position Last_position, System.Collections.Generic.List<User_Reported_Position> Positions, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = SecurityID;
                _args[1] = Last_position;
                _args[2] = Positions;
                System.IAsyncResult _result = base.BeginInvoke("M2_Set_User_Position_Compressed", _args, callback, asyncState);
                return _result;
            }

            public System.IAsyncResult BeginAdd_User_Favorites(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Favorite_Item Favorite, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = SecurityID;
                _args[1] = Favorite;
                System.IAsyncResult _result = base.BeginInvoke("Add_User_Favorites", _args, callback, asyncState);
                return _result;
            }

            public bool EndAdd_User_Favorites(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("Add_User_Favorites", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginM_Add_User_Favorites(byte[] SecurityID, Favorite_Item Favorite, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = SecurityID;
                _args[1] = Favorite;
                System.IAsyncResult _result = base.BeginInvoke("M_Add_User_Favorites", _args, callback, asyncState);
                return _result;
            }

            public bool EndM_Add_User_Favorites(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("M_Add_User_Favorites", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginRemove_User_Favorites(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Favorite_Item Favorite, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = SecurityID;
                _args[1] = Favorite;
                System.IAsyncResult _result = base.BeginInvoke("Remove_User_Favorites", _args, callback, asyncState);
                return _result;
            }

            public bool EndRemove_User_Favorites(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("Remove_User_Favorites", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginM_Remove_User_Favorites(byte[] SecurityID, Favorite_Item Favorite, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = SecurityID;
                _args[1] = Favorite;
                System.IAsyncResult _result = base.BeginInvoke("M_Remove_User_Favorites", _args, callback, asyncState);
                return _result;
            }

            public bool EndM_Remove_User_Favorites(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("M_Remove_User_Favorites", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_All_Tickers(byte[] SecurityID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = SecurityID;
                System.IAsyncResult _result = base.BeginInvoke("Get_All_Tickers", _args, callback, asyncState);
                return _result;
            }

            public System.Collections.Generic.List<Msg_Ticker> EndGet_All_Tickers(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.List<Msg_Ticker> _result = ((System.Collections.Generic.List<Msg_Ticker>)(base.EndInvoke("Get_All_Tickers", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_General_Items(byte[] SecurityID, General_Position Position, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = SecurityID;
                _args[1] = Position;
                System.IAsyncResult _result = base.BeginInvoke("Get_General_Items", _args, callback, asyncState);
                return _result;
            }

            public System.Collections.Generic.List<General_Arround_Object> EndGet_General_Items(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.List<General_Arround_Object> _result = ((System.Collections.Generic.List<General_Arround_Object>)(base.EndInvoke("Get_General_Items", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_Routes_Around_Compressed(byte[] SecurityID, General_Position Position, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = SecurityID;
                _args[1] = Position;
                System.IAsyncResult _result = base.BeginInvoke("Get_Routes_Around_Compressed", _args, callback, asyncState);
                return _result;
            }

            public System.Collections.Generic.List<Public_Transport_Near_By_Route> EndGet_Routes_Around_Compressed(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.List<Public_Transport_Near_By_Route> _result = ((System.Collections.Generic.List<Public_Transport_Near_By_Route>)(base.EndInvoke("Get_Routes_Around_Compressed", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_routes_Around(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("Get_routes_Around", _args, callback, asyncState);
                return _result;
            }

            public System.Collections.Generic.List<Public_Transport_Near_By_Route> EndGet_routes_Around(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.List<Public_Transport_Near_By_Route> _result = ((System.Collections.Generic.List<Public_Transport_Near_By_Route>)(base.EndInvoke("Get_routes_Around", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_Agencies(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("Get_Agencies", _args, callback, asyncState);
                return _result;
            }

            public System.Collections.Generic.List<Agency> EndGet_Agencies(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.List<Agency> _result = ((System.Collections.Generic.List<Agency>)(base.EndInvoke("Get_Agencies", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_Routes_Around_Compressed_No_Siri(byte[] SecurityID, General_Position Position, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = SecurityID;
                _args[1] = Position;
                System.IAsyncResult _result = base.BeginInvoke("Get_Routes_Around_Compressed_No_Siri", _args, callback, asyncState);
                return _result;
            }

            public System.Collections.Generic.List<Public_Transport_Near_By_Route> EndGet_Routes_Around_Compressed_No_Siri(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.List<Public_Transport_Near_By_Route> _result = ((System.Collections.Generic.List<Public_Transport_Near_By_Route>)(base.EndInvoke("Get_Routes_Around_Compressed_No_Siri", _args, result)));
                return _result;
            }

            public void EndM2_Set_User_Position_Compressed(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("M2_Set_User_Position_Compressed", _args, result);
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Server_OKCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Server_OKCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class M_User_LoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public M_User_LoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System_Login_Response Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System_Login_Response)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Add_User_FavoritesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Add_User_FavoritesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class M_Add_User_FavoritesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public M_Add_User_FavoritesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Remove_User_FavoritesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Remove_User_FavoritesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class M_Remove_User_FavoritesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public M_Remove_User_FavoritesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_All_TickersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_All_TickersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<Msg_Ticker> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<Msg_Ticker>)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_General_ItemsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_General_ItemsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<General_Arround_Object> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<General_Arround_Object>)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_Routes_Around_CompressedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_Routes_Around_CompressedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<Public_Transport_Near_By_Route> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<Public_Transport_Near_By_Route>)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_routes_AroundCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_routes_AroundCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<Public_Transport_Near_By_Route> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<Public_Transport_Near_By_Route>)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_AgenciesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_AgenciesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<Agency> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<Agency>)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_Routes_Around_Compressed_No_SiriCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_Routes_Around_Compressed_No_SiriCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<Public_Transport_Near_By_Route> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<Public_Transport_Near_By_Route>)(this.results[0]));
            }
        }
    }
}
