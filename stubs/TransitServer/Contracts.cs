// Stand-in for the GarlaTor back end: the server side of the two SOAP contracts, with the
// names, namespace, actions and parameter names the app's generated clients send. Only the
// operations the app reaches, plus Server_OK and Get_Agencies.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Renbevio.Client.User;
using Renbevio.Client.Transport;
using UserPosition = Renbevio.Client.User.General_Position;
using TransportPosition = Renbevio.Client.Transport.General_Position;
using TransportRoute = Renbevio.Client.Transport.Public_Transport_Route;

namespace TransitServer
{
    public static class ContractNames
    {
        public const string Namespace = "http://transit-services.example/GarlaTor_Services";
        public const string User = Namespace + "/iGARLATOR_User/";
        public const string Transport = Namespace + "/iGARLATOR_Public_Transport_Consumer/";
    }

    [ServiceContract(Name = "iGARLATOR_User", Namespace = ContractNames.Namespace)]
    public interface IUserContract
    {
        [OperationContract(Action = ContractNames.User + "Server_OK", ReplyAction = ContractNames.User + "Server_OKResponse")]
        bool Server_OK();

        [OperationContract(Action = ContractNames.User + "M_User_Login", ReplyAction = ContractNames.User + "M_User_LoginResponse")]
        System_Login_Response M_User_Login(System_Login_Request Login_Data);

        [OperationContract(Action = ContractNames.User + "M2_Set_User_Position_Compressed", ReplyAction = ContractNames.User + "M2_Set_User_Position_CompressedResponse")]
        void M2_Set_User_Position_Compressed(byte[] SecurityID, User_Reported_Position Last_position, List<User_Reported_Position> Positions);

        [OperationContract(Action = ContractNames.User + "M_Add_User_Favorites", ReplyAction = ContractNames.User + "M_Add_User_FavoritesResponse")]
        bool M_Add_User_Favorites(byte[] SecurityID, Favorite_Item Favorite);

        [OperationContract(Action = ContractNames.User + "M_Remove_User_Favorites", ReplyAction = ContractNames.User + "M_Remove_User_FavoritesResponse")]
        bool M_Remove_User_Favorites(byte[] SecurityID, Favorite_Item Favorite);

        [OperationContract(Action = ContractNames.User + "Get_All_Tickers", ReplyAction = ContractNames.User + "Get_All_TickersResponse")]
        List<Msg_Ticker> Get_All_Tickers(byte[] SecurityID);

        [OperationContract(Action = ContractNames.User + "Get_General_Items", ReplyAction = ContractNames.User + "Get_General_ItemsResponse")]
        List<Renbevio.Client.User.General_Arround_Object> Get_General_Items(byte[] SecurityID, UserPosition Position);

        [OperationContract(Action = ContractNames.User + "Get_Routes_Around_Compressed", ReplyAction = ContractNames.User + "Get_Routes_Around_CompressedResponse")]
        List<Public_Transport_Near_By_Route> Get_Routes_Around_Compressed(byte[] SecurityID, UserPosition Position);

        [OperationContract(Action = ContractNames.User + "Get_Routes_Around_Compressed_No_Siri", ReplyAction = ContractNames.User + "Get_Routes_Around_Compressed_No_SiriResponse")]
        List<Public_Transport_Near_By_Route> Get_Routes_Around_Compressed_No_Siri(byte[] SecurityID, UserPosition Position);

        [OperationContract(Action = ContractNames.User + "Get_Agencies", ReplyAction = ContractNames.User + "Get_AgenciesResponse")]
        List<Agency> Get_Agencies();
    }

    [ServiceContract(Name = "iGARLATOR_Public_Transport_Consumer", Namespace = ContractNames.Namespace)]
    public interface ITransportContract
    {
        [OperationContract(Name = "Server_OK", Action = ContractNames.Transport + "Server_OK", ReplyAction = ContractNames.Transport + "Server_OKResponse")]
        bool Transport_Server_OK();

        [OperationContract(Action = ContractNames.Transport + "M_Get_Full_Flat_Routes_List_Compressed", ReplyAction = ContractNames.Transport + "M_Get_Full_Flat_Routes_List_CompressedResponse")]
        byte[] M_Get_Full_Flat_Routes_List_Compressed(byte[] SecurityID, DateTime For_Date, bool Full_Info);

        [OperationContract(Action = ContractNames.Transport + "M_Get_Map_Items_for_Route_Compressed", ReplyAction = ContractNames.Transport + "M_Get_Map_Items_for_Route_CompressedResponse")]
        byte[] M_Get_Map_Items_for_Route_Compressed(byte[] SecurityID, TransportRoute Route, TransportPosition Position);

        [OperationContract(Action = ContractNames.Transport + "M_Get_Public_Transport_Route_Details_Compressed", ReplyAction = ContractNames.Transport + "M_Get_Public_Transport_Route_Details_CompressedResponse")]
        byte[] M_Get_Public_Transport_Route_Details_Compressed(byte[] SecurityID, TransportRoute Route, string Shape_ID);

        [OperationContract(Action = ContractNames.Transport + "M_Get_Public_Transport_Route_Schedule_Compressed", ReplyAction = ContractNames.Transport + "M_Get_Public_Transport_Route_Schedule_CompressedResponse")]
        byte[] M_Get_Public_Transport_Route_Schedule_Compressed(byte[] SecurityID, TransportRoute Route, DateTime After_Date);

        [OperationContract(Action = ContractNames.Transport + "M_Get_Questions_compressed", ReplyAction = ContractNames.Transport + "M_Get_Questions_compressedResponse")]
        byte[] M_Get_Questions_compressed(byte[] SecurityID);

        [OperationContract(Action = ContractNames.Transport + "M_Set_Questions_Answers", ReplyAction = ContractNames.Transport + "M_Set_Questions_AnswersResponse")]
        bool M_Set_Questions_Answers(byte[] SecurityID, List<Questionnaire_Response> Reported);
    }
}
