namespace Renbevio.Client.User {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://transit-services.example/GarlaTor_Services", ConfigurationName="Renbevio.Client.User.iGARLATOR_User")]
    public interface iGARLATOR_User {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/Server_OK", ReplyAction="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/Server_OKResponse")]
        System.IAsyncResult BeginServer_OK(System.AsyncCallback callback, object asyncState);
        
        bool EndServer_OK(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/M_User_Login", ReplyAction="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/M_User_LoginResponse")]
        System.IAsyncResult BeginM_User_Login(System_Login_Request Login_Data, System.AsyncCallback callback, object asyncState);
        
        System_Login_Response EndM_User_Login(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/M2_Set_User_Position_Compre" +
            "ssed", ReplyAction="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/M2_Set_User_Position_CompressedResponse" +
            "")]
        System.IAsyncResult BeginM2_Set_User_Position_Compressed(byte[] SecurityID, User_Reported_Position Last_position, System.Collections.Generic.List<User_Reported_Position> Positions, System.AsyncCallback callback, object asyncState);
        
        void EndM2_Set_User_Position_Compressed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/Add_User_Favorites", ReplyAction="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/Add_User_FavoritesResponse")]
        System.IAsyncResult BeginAdd_User_Favorites(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Favorite_Item Favorite, System.AsyncCallback callback, object asyncState);
        
        bool EndAdd_User_Favorites(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/M_Add_User_Favorites", ReplyAction="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/M_Add_User_FavoritesResponse")]
        System.IAsyncResult BeginM_Add_User_Favorites(byte[] SecurityID, Favorite_Item Favorite, System.AsyncCallback callback, object asyncState);
        
        bool EndM_Add_User_Favorites(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/Remove_User_Favorites", ReplyAction="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/Remove_User_FavoritesResponse")]
        System.IAsyncResult BeginRemove_User_Favorites(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Favorite_Item Favorite, System.AsyncCallback callback, object asyncState);
        
        bool EndRemove_User_Favorites(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/M_Remove_User_Favorites", ReplyAction="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/M_Remove_User_FavoritesResponse")]
        System.IAsyncResult BeginM_Remove_User_Favorites(byte[] SecurityID, Favorite_Item Favorite, System.AsyncCallback callback, object asyncState);
        
        bool EndM_Remove_User_Favorites(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/Get_All_Tickers", ReplyAction="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/Get_All_TickersResponse")]
        System.IAsyncResult BeginGet_All_Tickers(byte[] SecurityID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Msg_Ticker> EndGet_All_Tickers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/Get_General_Items", ReplyAction="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/Get_General_ItemsResponse")]
        System.IAsyncResult BeginGet_General_Items(byte[] SecurityID, General_Position Position, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<General_Arround_Object> EndGet_General_Items(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/Get_Routes_Around_Compressed", ReplyAction="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/Get_Routes_Around_CompressedResp" +
            "onse")]
        System.IAsyncResult BeginGet_Routes_Around_Compressed(byte[] SecurityID, General_Position Position, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Public_Transport_Near_By_Route> EndGet_Routes_Around_Compressed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/Get_routes_Around", ReplyAction="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/Get_routes_AroundResponse")]
        System.IAsyncResult BeginGet_routes_Around(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Public_Transport_Near_By_Route> EndGet_routes_Around(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/Get_Agencies", ReplyAction="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/Get_AgenciesResponse")]
        System.IAsyncResult BeginGet_Agencies(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Agency> EndGet_Agencies(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/Get_Routes_Around_Compress" +
            "ed_No_Siri", ReplyAction="http://transit-services.example/GarlaTor_Services/iGARLATOR_User/Get_Routes_Around_Compressed_No_Si" +
            "riResponse")]
        System.IAsyncResult BeginGet_Routes_Around_Compressed_No_Siri(byte[] SecurityID, General_Position Position, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Public_Transport_Near_By_Route> EndGet_Routes_Around_Compressed_No_Siri(System.IAsyncResult result);
    }
}
