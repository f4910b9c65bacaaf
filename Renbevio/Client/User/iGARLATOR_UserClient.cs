namespace Renbevio.Client.User {
    using System;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class iGARLATOR_UserClient : System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>, Renbevio.Client.User.iGARLATOR_User {
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.BeginOperationDelegate onBeginServer_OKDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.EndOperationDelegate onEndServer_OKDelegate;
        
        private System.Threading.SendOrPostCallback onServer_OKCompletedDelegate;

        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.BeginOperationDelegate onBeginM_User_LoginDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.EndOperationDelegate onEndM_User_LoginDelegate;
        
        private System.Threading.SendOrPostCallback onM_User_LoginCompletedDelegate;

        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.BeginOperationDelegate onBeginM2_Set_User_Position_CompressedDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.EndOperationDelegate onEndM2_Set_User_Position_CompressedDelegate;
        
        private System.Threading.SendOrPostCallback onM2_Set_User_Position_CompressedCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.BeginOperationDelegate onBeginAdd_User_FavoritesDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.EndOperationDelegate onEndAdd_User_FavoritesDelegate;
        
        private System.Threading.SendOrPostCallback onAdd_User_FavoritesCompletedDelegate;

        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.BeginOperationDelegate onBeginM_Add_User_FavoritesDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.EndOperationDelegate onEndM_Add_User_FavoritesDelegate;
        
        private System.Threading.SendOrPostCallback onM_Add_User_FavoritesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.BeginOperationDelegate onBeginRemove_User_FavoritesDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.EndOperationDelegate onEndRemove_User_FavoritesDelegate;
        
        private System.Threading.SendOrPostCallback onRemove_User_FavoritesCompletedDelegate;

        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.BeginOperationDelegate onBeginM_Remove_User_FavoritesDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.EndOperationDelegate onEndM_Remove_User_FavoritesDelegate;
        
        private System.Threading.SendOrPostCallback onM_Remove_User_FavoritesCompletedDelegate;

        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.BeginOperationDelegate onBeginGet_All_TickersDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.EndOperationDelegate onEndGet_All_TickersDelegate;
        
        private System.Threading.SendOrPostCallback onGet_All_TickersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.BeginOperationDelegate onBeginGet_General_ItemsDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.EndOperationDelegate onEndGet_General_ItemsDelegate;
        
        private System.Threading.SendOrPostCallback onGet_General_ItemsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.BeginOperationDelegate onBeginGet_Routes_Around_CompressedDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.EndOperationDelegate onEndGet_Routes_Around_CompressedDelegate;
        
        private System.Threading.SendOrPostCallback onGet_Routes_Around_CompressedCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.BeginOperationDelegate onBeginGet_routes_AroundDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.EndOperationDelegate onEndGet_routes_AroundDelegate;
        
        private System.Threading.SendOrPostCallback onGet_routes_AroundCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.BeginOperationDelegate onBeginGet_AgenciesDelegate;

        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.EndOperationDelegate onEndGet_AgenciesDelegate;

        private System.Threading.SendOrPostCallback onGet_AgenciesCompletedDelegate;

        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.BeginOperationDelegate onBeginGet_Routes_Around_Compressed_No_SiriDelegate;

        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.EndOperationDelegate onEndGet_Routes_Around_Compressed_No_SiriDelegate;

        private System.Threading.SendOrPostCallback onGet_Routes_Around_Compressed_No_SiriCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<Renbevio.Client.User.iGARLATOR_User>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public iGARLATOR_UserClient() : 
                base(iGARLATOR_UserClient.GetDefaultBinding(), iGARLATOR_UserClient.GetDefaultEndpointAddress()) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public iGARLATOR_UserClient(string endpointConfigurationName) : 
                base(iGARLATOR_UserClient.GetBindingForEndpoint(endpointConfigurationName), iGARLATOR_UserClient.GetEndpointAddress(endpointConfigurationName)) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public iGARLATOR_UserClient(string endpointConfigurationName, string remoteAddress) : 
                base(iGARLATOR_UserClient.GetBindingForEndpoint(endpointConfigurationName), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public iGARLATOR_UserClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(iGARLATOR_UserClient.GetBindingForEndpoint(endpointConfigurationName), remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public iGARLATOR_UserClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an Htt" +
                            "pCookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<Renbevio.Client.User.Server_OKCompletedEventArgs> Server_OKCompleted;
        
        public event System.EventHandler<Renbevio.Client.User.M_User_LoginCompletedEventArgs> M_User_LoginCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> M2_Set_User_Position_CompressedCompleted;
        
        public event System.EventHandler<Renbevio.Client.User.Add_User_FavoritesCompletedEventArgs> Add_User_FavoritesCompleted;
        
        public event System.EventHandler<Renbevio.Client.User.M_Add_User_FavoritesCompletedEventArgs> M_Add_User_FavoritesCompleted;
        
        public event System.EventHandler<Renbevio.Client.User.Remove_User_FavoritesCompletedEventArgs> Remove_User_FavoritesCompleted;

        public event System.EventHandler<Renbevio.Client.User.M_Remove_User_FavoritesCompletedEventArgs> M_Remove_User_FavoritesCompleted;

        public event System.EventHandler<Renbevio.Client.User.Get_All_TickersCompletedEventArgs> Get_All_TickersCompleted;
        
        public event System.EventHandler<Renbevio.Client.User.Get_General_ItemsCompletedEventArgs> Get_General_ItemsCompleted;
        
        public event System.EventHandler<Renbevio.Client.User.Get_Routes_Around_CompressedCompletedEventArgs> Get_Routes_Around_CompressedCompleted;
        
        public event System.EventHandler<Renbevio.Client.User.Get_routes_AroundCompletedEventArgs> Get_routes_AroundCompleted;

        public event System.EventHandler<Renbevio.Client.User.Get_AgenciesCompletedEventArgs> Get_AgenciesCompleted;

        public event System.EventHandler<Renbevio.Client.User.Get_Routes_Around_Compressed_No_SiriCompletedEventArgs> Get_Routes_Around_Compressed_No_SiriCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnServer_OKCompleted(object state) {
            if ((this.Server_OKCompleted != null)) {
                System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs)(state));
                this.Server_OKCompleted(this, new Server_OKCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Server_OKAsync() {
            this.Server_OKAsync(null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Server_OKAsync(object userState) {
            if ((this.onBeginServer_OKDelegate == null)) {
                this.onBeginServer_OKDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.BeginOperationDelegate(this.OnBeginServer_OK);
            }
            if ((this.onEndServer_OKDelegate == null)) {
                this.onEndServer_OKDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.EndOperationDelegate(this.OnEndServer_OK);
            }
            if ((this.onServer_OKCompletedDelegate == null)) {
                this.onServer_OKCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnServer_OKCompleted);
            }
            base.InvokeAsync(this.onBeginServer_OKDelegate, null, this.onEndServer_OKDelegate, this.onServer_OKCompletedDelegate, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnM_User_LoginCompleted(object state) {
            if ((this.M_User_LoginCompleted != null)) {
                System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs)(state));
                this.M_User_LoginCompleted(this, new M_User_LoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// To login into this specific server
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void M_User_LoginAsync(System_Login_Request Login_Data) {
            this.M_User_LoginAsync(Login_Data, null);
        }
        
        /// <summary>
        /// To login into this specific server
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void M_User_LoginAsync(System_Login_Request Login_Data, object userState) {
            if ((this.onBeginM_User_LoginDelegate == null)) {
                this.onBeginM_User_LoginDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.BeginOperationDelegate(this.OnBeginM_User_Login);
            }
            if ((this.onEndM_User_LoginDelegate == null)) {
                this.onEndM_User_LoginDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.EndOperationDelegate(this.OnEndM_User_Login);
            }
            if ((this.onM_User_LoginCompletedDelegate == null)) {
                this.onM_User_LoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnM_User_LoginCompleted);
            }
            base.InvokeAsync(this.onBeginM_User_LoginDelegate, new object[] {
                        Login_Data}, this.onEndM_User_LoginDelegate, this.onM_User_LoginCompletedDelegate, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Renbevio.Client.User.iGARLATOR_User.EndM2_Set_User_Position_Compressed(System.IAsyncResult result) {
            base.Channel.EndM2_Set_User_Position_Compressed(result);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnM2_Set_User_Position_CompressedCompleted(object state) {
            if ((this.M2_Set_User_Position_CompressedCompleted != null)) {
                System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs)(state));
                this.M2_Set_User_Position_CompressedCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void M2_Set_User_Position_CompressedAsync(byte[] SecurityID, User_Reported_Position Last_position, System.Collections.Generic.List<User_Reported_Position> Positions) {
            this.M2_Set_User_Position_CompressedAsync(SecurityID, Last_position, Positions, null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void M2_Set_User_Position_CompressedAsync(byte[] SecurityID, User_Reported_Position Last_position, System.Collections.Generic.List<User_Reported_Position> Positions, object userState) {
            if ((this.onBeginM2_Set_User_Position_CompressedDelegate == null)) {
                this.onBeginM2_Set_User_Position_CompressedDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.BeginOperationDelegate(this.OnBeginM2_Set_User_Position_Compressed);
            }
            if ((this.onEndM2_Set_User_Position_CompressedDelegate == null)) {
                this.onEndM2_Set_User_Position_CompressedDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.EndOperationDelegate(this.OnEndM2_Set_User_Position_Compressed);
            }
            if ((this.onM2_Set_User_Position_CompressedCompletedDelegate == null)) {
                this.onM2_Set_User_Position_CompressedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnM2_Set_User_Position_CompressedCompleted);
            }
            base.InvokeAsync(this.onBeginM2_Set_User_Position_CompressedDelegate, new object[] {
                        SecurityID,
                        Last_position,
                        Positions}, this.onEndM2_Set_User_Position_CompressedDelegate, this.onM2_Set_User_Position_CompressedCompletedDelegate, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnAdd_User_FavoritesCompleted(object state) {
            if ((this.Add_User_FavoritesCompleted != null)) {
                System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs)(state));
                this.Add_User_FavoritesCompleted(this, new Add_User_FavoritesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Add_User_FavoritesAsync(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Favorite_Item Favorite) {
            this.Add_User_FavoritesAsync(SecurityID, Favorite, null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Add_User_FavoritesAsync(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Favorite_Item Favorite, object userState) {
            if ((this.onBeginAdd_User_FavoritesDelegate == null)) {
                this.onBeginAdd_User_FavoritesDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.BeginOperationDelegate(this.OnBeginAdd_User_Favorites);
            }
            if ((this.onEndAdd_User_FavoritesDelegate == null)) {
                this.onEndAdd_User_FavoritesDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.EndOperationDelegate(this.OnEndAdd_User_Favorites);
            }
            if ((this.onAdd_User_FavoritesCompletedDelegate == null)) {
                this.onAdd_User_FavoritesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAdd_User_FavoritesCompleted);
            }
            base.InvokeAsync(this.onBeginAdd_User_FavoritesDelegate, new object[] {
                        SecurityID,
                        Favorite}, this.onEndAdd_User_FavoritesDelegate, this.onAdd_User_FavoritesCompletedDelegate, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnM_Add_User_FavoritesCompleted(object state) {
            if ((this.M_Add_User_FavoritesCompleted != null)) {
                System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs)(state));
                this.M_Add_User_FavoritesCompleted(this, new M_Add_User_FavoritesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void M_Add_User_FavoritesAsync(byte[] SecurityID, Favorite_Item Favorite) {
            this.M_Add_User_FavoritesAsync(SecurityID, Favorite, null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void M_Add_User_FavoritesAsync(byte[] SecurityID, Favorite_Item Favorite, object userState) {
            if ((this.onBeginM_Add_User_FavoritesDelegate == null)) {
                this.onBeginM_Add_User_FavoritesDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.BeginOperationDelegate(this.OnBeginM_Add_User_Favorites);
            }
            if ((this.onEndM_Add_User_FavoritesDelegate == null)) {
                this.onEndM_Add_User_FavoritesDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.EndOperationDelegate(this.OnEndM_Add_User_Favorites);
            }
            if ((this.onM_Add_User_FavoritesCompletedDelegate == null)) {
                this.onM_Add_User_FavoritesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnM_Add_User_FavoritesCompleted);
            }
            base.InvokeAsync(this.onBeginM_Add_User_FavoritesDelegate, new object[] {
                        SecurityID,
                        Favorite}, this.onEndM_Add_User_FavoritesDelegate, this.onM_Add_User_FavoritesCompletedDelegate, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnRemove_User_FavoritesCompleted(object state) {
            if ((this.Remove_User_FavoritesCompleted != null)) {
                System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs)(state));
                this.Remove_User_FavoritesCompleted(this, new Remove_User_FavoritesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Remove_User_FavoritesAsync(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Favorite_Item Favorite) {
            this.Remove_User_FavoritesAsync(SecurityID, Favorite, null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Remove_User_FavoritesAsync(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Favorite_Item Favorite, object userState) {
            if ((this.onBeginRemove_User_FavoritesDelegate == null)) {
                this.onBeginRemove_User_FavoritesDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.BeginOperationDelegate(this.OnBeginRemove_User_Favorites);
            }
            if ((this.onEndRemove_User_FavoritesDelegate == null)) {
                this.onEndRemove_User_FavoritesDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.EndOperationDelegate(this.OnEndRemove_User_Favorites);
            }
            if ((this.onRemove_User_FavoritesCompletedDelegate == null)) {
                this.onRemove_User_FavoritesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemove_User_FavoritesCompleted);
            }
            base.InvokeAsync(this.onBeginRemove_User_FavoritesDelegate, new object[] {
                        SecurityID,
                        Favorite}, this.onEndRemove_User_FavoritesDelegate, this.onRemove_User_FavoritesCompletedDelegate, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnM_Remove_User_FavoritesCompleted(object state) {
            if ((this.M_Remove_User_FavoritesCompleted != null)) {
                System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs)(state));
                this.M_Remove_User_FavoritesCompleted(this, new M_Remove_User_FavoritesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void M_Remove_User_FavoritesAsync(byte[] SecurityID, Favorite_Item Favorite) {
            this.M_Remove_User_FavoritesAsync(SecurityID, Favorite, null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void M_Remove_User_FavoritesAsync(byte[] SecurityID, Favorite_Item Favorite, object userState) {
            if ((this.onBeginM_Remove_User_FavoritesDelegate == null)) {
                this.onBeginM_Remove_User_FavoritesDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.BeginOperationDelegate(this.OnBeginM_Remove_User_Favorites);
            }
            if ((this.onEndM_Remove_User_FavoritesDelegate == null)) {
                this.onEndM_Remove_User_FavoritesDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.EndOperationDelegate(this.OnEndM_Remove_User_Favorites);
            }
            if ((this.onM_Remove_User_FavoritesCompletedDelegate == null)) {
                this.onM_Remove_User_FavoritesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnM_Remove_User_FavoritesCompleted);
            }
            base.InvokeAsync(this.onBeginM_Remove_User_FavoritesDelegate, new object[] {
                        SecurityID,
                        Favorite}, this.onEndM_Remove_User_FavoritesDelegate, this.onM_Remove_User_FavoritesCompletedDelegate, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGet_All_TickersCompleted(object state) {
            if ((this.Get_All_TickersCompleted != null)) {
                System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs)(state));
                this.Get_All_TickersCompleted(this, new Get_All_TickersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Get_All_TickersAsync(byte[] SecurityID) {
            this.Get_All_TickersAsync(SecurityID, null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Get_All_TickersAsync(byte[] SecurityID, object userState) {
            if ((this.onBeginGet_All_TickersDelegate == null)) {
                this.onBeginGet_All_TickersDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.BeginOperationDelegate(this.OnBeginGet_All_Tickers);
            }
            if ((this.onEndGet_All_TickersDelegate == null)) {
                this.onEndGet_All_TickersDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.EndOperationDelegate(this.OnEndGet_All_Tickers);
            }
            if ((this.onGet_All_TickersCompletedDelegate == null)) {
                this.onGet_All_TickersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGet_All_TickersCompleted);
            }
            base.InvokeAsync(this.onBeginGet_All_TickersDelegate, new object[] {
                        SecurityID}, this.onEndGet_All_TickersDelegate, this.onGet_All_TickersCompletedDelegate, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGet_General_ItemsCompleted(object state) {
            if ((this.Get_General_ItemsCompleted != null)) {
                System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs)(state));
                this.Get_General_ItemsCompleted(this, new Get_General_ItemsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Get_General_ItemsAsync(byte[] SecurityID, General_Position Position) {
            this.Get_General_ItemsAsync(SecurityID, Position, null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Get_General_ItemsAsync(byte[] SecurityID, General_Position Position, object userState) {
            if ((this.onBeginGet_General_ItemsDelegate == null)) {
                this.onBeginGet_General_ItemsDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.BeginOperationDelegate(this.OnBeginGet_General_Items);
            }
            if ((this.onEndGet_General_ItemsDelegate == null)) {
                this.onEndGet_General_ItemsDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.EndOperationDelegate(this.OnEndGet_General_Items);
            }
            if ((this.onGet_General_ItemsCompletedDelegate == null)) {
                this.onGet_General_ItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGet_General_ItemsCompleted);
            }
            base.InvokeAsync(this.onBeginGet_General_ItemsDelegate, new object[] {
                        SecurityID,
                        Position}, this.onEndGet_General_ItemsDelegate, this.onGet_General_ItemsCompletedDelegate, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGet_Routes_Around_CompressedCompleted(object state) {
            if ((this.Get_Routes_Around_CompressedCompleted != null)) {
                System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs)(state));
                this.Get_Routes_Around_CompressedCompleted(this, new Get_Routes_Around_CompressedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Get_Routes_Around_CompressedAsync(byte[] SecurityID, General_Position Position) {
            this.Get_Routes_Around_CompressedAsync(SecurityID, Position, null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Get_Routes_Around_CompressedAsync(byte[] SecurityID, General_Position Position, object userState) {
            if ((this.onBeginGet_Routes_Around_CompressedDelegate == null)) {
                this.onBeginGet_Routes_Around_CompressedDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.BeginOperationDelegate(this.OnBeginGet_Routes_Around_Compressed);
            }
            if ((this.onEndGet_Routes_Around_CompressedDelegate == null)) {
                this.onEndGet_Routes_Around_CompressedDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.EndOperationDelegate(this.OnEndGet_Routes_Around_Compressed);
            }
            if ((this.onGet_Routes_Around_CompressedCompletedDelegate == null)) {
                this.onGet_Routes_Around_CompressedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGet_Routes_Around_CompressedCompleted);
            }
            base.InvokeAsync(this.onBeginGet_Routes_Around_CompressedDelegate, new object[] {
                        SecurityID,
                        Position}, this.onEndGet_Routes_Around_CompressedDelegate, this.onGet_Routes_Around_CompressedCompletedDelegate, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGet_routes_AroundCompleted(object state) {
            if ((this.Get_routes_AroundCompleted != null)) {
                System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs)(state));
                this.Get_routes_AroundCompleted(this, new Get_routes_AroundCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Get_routes_AroundAsync() {
            this.Get_routes_AroundAsync(null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Get_routes_AroundAsync(object userState) {
            if ((this.onBeginGet_routes_AroundDelegate == null)) {
                this.onBeginGet_routes_AroundDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.BeginOperationDelegate(this.OnBeginGet_routes_Around);
            }
            if ((this.onEndGet_routes_AroundDelegate == null)) {
                this.onEndGet_routes_AroundDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.EndOperationDelegate(this.OnEndGet_routes_Around);
            }
            if ((this.onGet_routes_AroundCompletedDelegate == null)) {
                this.onGet_routes_AroundCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGet_routes_AroundCompleted);
            }
            base.InvokeAsync(this.onBeginGet_routes_AroundDelegate, null, this.onEndGet_routes_AroundDelegate, this.onGet_routes_AroundCompletedDelegate, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGet_AgenciesCompleted(object state) {
            if ((this.Get_AgenciesCompleted != null)) {
                System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs)(state));
                this.Get_AgenciesCompleted(this, new Get_AgenciesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Get_AgenciesAsync() {
            this.Get_AgenciesAsync(null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Get_AgenciesAsync(object userState) {
            if ((this.onBeginGet_AgenciesDelegate == null)) {
                this.onBeginGet_AgenciesDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.BeginOperationDelegate(this.OnBeginGet_Agencies);
            }
            if ((this.onEndGet_AgenciesDelegate == null)) {
                this.onEndGet_AgenciesDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.EndOperationDelegate(this.OnEndGet_Agencies);
            }
            if ((this.onGet_AgenciesCompletedDelegate == null)) {
                this.onGet_AgenciesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGet_AgenciesCompleted);
            }
            base.InvokeAsync(this.onBeginGet_AgenciesDelegate, null, this.onEndGet_AgenciesDelegate, this.onGet_AgenciesCompletedDelegate, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGet_Routes_Around_Compressed_No_SiriCompleted(object state) {
            if ((this.Get_Routes_Around_Compressed_No_SiriCompleted != null)) {
                System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs)(state));
                this.Get_Routes_Around_Compressed_No_SiriCompleted(this, new Get_Routes_Around_Compressed_No_SiriCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Get_Routes_Around_Compressed_No_SiriAsync(byte[] SecurityID, General_Position Position) {
            this.Get_Routes_Around_Compressed_No_SiriAsync(SecurityID, Position, null);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Get_Routes_Around_Compressed_No_SiriAsync(byte[] SecurityID, General_Position Position, object userState) {
            if ((this.onBeginGet_Routes_Around_Compressed_No_SiriDelegate == null)) {
                this.onBeginGet_Routes_Around_Compressed_No_SiriDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.BeginOperationDelegate(this.OnBeginGet_Routes_Around_Compressed_No_Siri);
            }
            if ((this.onEndGet_Routes_Around_Compressed_No_SiriDelegate == null)) {
                this.onEndGet_Routes_Around_Compressed_No_SiriDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.EndOperationDelegate(this.OnEndGet_Routes_Around_Compressed_No_Siri);
            }
            if ((this.onGet_Routes_Around_Compressed_No_SiriCompletedDelegate == null)) {
                this.onGet_Routes_Around_Compressed_No_SiriCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGet_Routes_Around_Compressed_No_SiriCompleted);
            }
            base.InvokeAsync(this.onBeginGet_Routes_Around_Compressed_No_SiriDelegate, new object[] {
                        SecurityID,
                        Position}, this.onEndGet_Routes_Around_Compressed_No_SiriDelegate, this.onGet_Routes_Around_Compressed_No_SiriCompletedDelegate, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<iGARLATOR_User>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<iGARLATOR_User>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
    }
}
