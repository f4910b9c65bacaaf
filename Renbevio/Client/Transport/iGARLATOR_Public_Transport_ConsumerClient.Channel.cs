namespace Renbevio.Client.Transport {
    using System.ServiceModel.Channels;

    public partial class iGARLATOR_Public_Transport_ConsumerClient : System.ServiceModel.ClientBase<iGARLATOR_Public_Transport_Consumer>, iGARLATOR_Public_Transport_Consumer {
        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginServer_OK(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginServer_OK(callback, asyncState);
        }

        bool iGARLATOR_Public_Transport_Consumer.EndServer_OK(System.IAsyncResult result) {
            return base.Channel.EndServer_OK(result);
        }

        private System.IAsyncResult OnBeginServer_OK(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginServer_OK(callback, asyncState);
        }

        private object[] OnEndServer_OK(System.IAsyncResult result) {
            bool retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndServer_OK(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginGet_All_Routes(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.DateTime For_Date, bool Full_Info, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_All_Routes(SecurityID, For_Date, Full_Info, callback, asyncState);
        }

        System.Collections.Generic.List<Public_Transport_Route> iGARLATOR_Public_Transport_Consumer.EndGet_All_Routes(System.IAsyncResult result) {
            return base.Channel.EndGet_All_Routes(result);
        }

        private System.IAsyncResult OnBeginGet_All_Routes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, byte[]> SecurityID = ((System.Collections.Generic.Dictionary<int, byte[]>)(inValues[0]));
            System.DateTime For_Date = ((System.DateTime)(inValues[1]));
            bool Full_Info = ((bool)(inValues[2]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginGet_All_Routes(SecurityID, For_Date, Full_Info, callback, asyncState);
        }

        private object[] OnEndGet_All_Routes(System.IAsyncResult result) {
            System.Collections.Generic.List<Public_Transport_Route> retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndGet_All_Routes(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginGet_All_Routes_Compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.DateTime For_Date, bool Full_Info, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_All_Routes_Compressed(SecurityID, For_Date, Full_Info, callback, asyncState);
        }

        byte[] iGARLATOR_Public_Transport_Consumer.EndGet_All_Routes_Compressed(System.IAsyncResult result) {
            return base.Channel.EndGet_All_Routes_Compressed(result);
        }

        private System.IAsyncResult OnBeginGet_All_Routes_Compressed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, byte[]> SecurityID = ((System.Collections.Generic.Dictionary<int, byte[]>)(inValues[0]));
            System.DateTime For_Date = ((System.DateTime)(inValues[1]));
            bool Full_Info = ((bool)(inValues[2]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginGet_All_Routes_Compressed(SecurityID, For_Date, Full_Info, callback, asyncState);
        }

        private object[] OnEndGet_All_Routes_Compressed(System.IAsyncResult result) {
            byte[] retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndGet_All_Routes_Compressed(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginGet_Full_Flat_Routes_List(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.DateTime For_Date, bool Full_Info, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_Full_Flat_Routes_List(SecurityID, For_Date, Full_Info, callback, asyncState);
        }

        System.Collections.Generic.List<Pattern_Flat_Item> iGARLATOR_Public_Transport_Consumer.EndGet_Full_Flat_Routes_List(System.IAsyncResult result) {
            return base.Channel.EndGet_Full_Flat_Routes_List(result);
        }

        private System.IAsyncResult OnBeginGet_Full_Flat_Routes_List(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, byte[]> SecurityID = ((System.Collections.Generic.Dictionary<int, byte[]>)(inValues[0]));
            System.DateTime For_Date = ((System.DateTime)(inValues[1]));
            bool Full_Info = ((bool)(inValues[2]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginGet_Full_Flat_Routes_List(SecurityID, For_Date, Full_Info, callback, asyncState);
        }

        private object[] OnEndGet_Full_Flat_Routes_List(System.IAsyncResult result) {
            System.Collections.Generic.List<Pattern_Flat_Item> retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndGet_Full_Flat_Routes_List(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginGet_Full_Flat_Routes_List_Compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.DateTime For_Date, bool Full_Info, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_Full_Flat_Routes_List_Compressed(SecurityID, For_Date, Full_Info, callback, asyncState);
        }

        byte[] iGARLATOR_Public_Transport_Consumer.EndGet_Full_Flat_Routes_List_Compressed(System.IAsyncResult result) {
            return base.Channel.EndGet_Full_Flat_Routes_List_Compressed(result);
        }

        private System.IAsyncResult OnBeginGet_Full_Flat_Routes_List_Compressed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, byte[]> SecurityID = ((System.Collections.Generic.Dictionary<int, byte[]>)(inValues[0]));
            System.DateTime For_Date = ((System.DateTime)(inValues[1]));
            bool Full_Info = ((bool)(inValues[2]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginGet_Full_Flat_Routes_List_Compressed(SecurityID, For_Date, Full_Info, callback, asyncState);
        }

        private object[] OnEndGet_Full_Flat_Routes_List_Compressed(System.IAsyncResult result) {
            byte[] retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndGet_Full_Flat_Routes_List_Compressed(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginM_Get_Full_Flat_Routes_List_Compressed(byte[] SecurityID, System.DateTime For_Date, bool Full_Info, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginM_Get_Full_Flat_Routes_List_Compressed(SecurityID, For_Date, Full_Info, callback, asyncState);
        }

        byte[] iGARLATOR_Public_Transport_Consumer.EndM_Get_Full_Flat_Routes_List_Compressed(System.IAsyncResult result) {
            return base.Channel.EndM_Get_Full_Flat_Routes_List_Compressed(result);
        }

        private System.IAsyncResult OnBeginM_Get_Full_Flat_Routes_List_Compressed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] SecurityID = ((byte[])(inValues[0]));
            System.DateTime For_Date = ((System.DateTime)(inValues[1]));
            bool Full_Info = ((bool)(inValues[2]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginM_Get_Full_Flat_Routes_List_Compressed(SecurityID, For_Date, Full_Info, callback, asyncState);
        }

        private object[] OnEndM_Get_Full_Flat_Routes_List_Compressed(System.IAsyncResult result) {
            byte[] retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndM_Get_Full_Flat_Routes_List_Compressed(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginGet_Map_Items_for_Route(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, General_Position Position, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_Map_Items_for_Route(SecurityID, Route, Position, callback, asyncState);
        }

        System.Collections.Generic.List<General_Arround_Object> iGARLATOR_Public_Transport_Consumer.EndGet_Map_Items_for_Route(System.IAsyncResult result) {
            return base.Channel.EndGet_Map_Items_for_Route(result);
        }

        private System.IAsyncResult OnBeginGet_Map_Items_for_Route(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, byte[]> SecurityID = ((System.Collections.Generic.Dictionary<int, byte[]>)(inValues[0]));
            Public_Transport_Route Route = ((Public_Transport_Route)(inValues[1]));
            General_Position Position = ((General_Position)(inValues[2]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginGet_Map_Items_for_Route(SecurityID, Route, Position, callback, asyncState);
        }

        private object[] OnEndGet_Map_Items_for_Route(System.IAsyncResult result) {
            System.Collections.Generic.List<General_Arround_Object> retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndGet_Map_Items_for_Route(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginGet_Map_Items_for_Route_Compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, General_Position Position, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_Map_Items_for_Route_Compressed(SecurityID, Route, Position, callback, asyncState);
        }

        byte[] iGARLATOR_Public_Transport_Consumer.EndGet_Map_Items_for_Route_Compressed(System.IAsyncResult result) {
            return base.Channel.EndGet_Map_Items_for_Route_Compressed(result);
        }

        private System.IAsyncResult OnBeginGet_Map_Items_for_Route_Compressed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, byte[]> SecurityID = ((System.Collections.Generic.Dictionary<int, byte[]>)(inValues[0]));
            Public_Transport_Route Route = ((Public_Transport_Route)(inValues[1]));
            General_Position Position = ((General_Position)(inValues[2]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginGet_Map_Items_for_Route_Compressed(SecurityID, Route, Position, callback, asyncState);
        }

        private object[] OnEndGet_Map_Items_for_Route_Compressed(System.IAsyncResult result) {
            byte[] retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndGet_Map_Items_for_Route_Compressed(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginM_Get_Map_Items_for_Route_Compressed(byte[] SecurityID, Public_Transport_Route Route, General_Position Position, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginM_Get_Map_Items_for_Route_Compressed(SecurityID, Route, Position, callback, asyncState);
        }

        byte[] iGARLATOR_Public_Transport_Consumer.EndM_Get_Map_Items_for_Route_Compressed(System.IAsyncResult result) {
            return base.Channel.EndM_Get_Map_Items_for_Route_Compressed(result);
        }

        private System.IAsyncResult OnBeginM_Get_Map_Items_for_Route_Compressed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] SecurityID = ((byte[])(inValues[0]));
            Public_Transport_Route Route = ((Public_Transport_Route)(inValues[1]));
            General_Position Position = ((General_Position)(inValues[2]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginM_Get_Map_Items_for_Route_Compressed(SecurityID, Route, Position, callback, asyncState);
        }

        private object[] OnEndM_Get_Map_Items_for_Route_Compressed(System.IAsyncResult result) {
            byte[] retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndM_Get_Map_Items_for_Route_Compressed(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginGet_Public_Transport_Objects(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.DateTime For_Date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_Public_Transport_Objects(SecurityID, For_Date, callback, asyncState);
        }

        System.Collections.Generic.Dictionary<iGARLATOR_Public_Transport_ConsumerPublic_Transport_Objects, byte[]> iGARLATOR_Public_Transport_Consumer.EndGet_Public_Transport_Objects(System.IAsyncResult result) {
            return base.Channel.EndGet_Public_Transport_Objects(result);
        }

        private System.IAsyncResult OnBeginGet_Public_Transport_Objects(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, byte[]> SecurityID = ((System.Collections.Generic.Dictionary<int, byte[]>)(inValues[0]));
            System.DateTime For_Date = ((System.DateTime)(inValues[1]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginGet_Public_Transport_Objects(SecurityID, For_Date, callback, asyncState);
        }

        private object[] OnEndGet_Public_Transport_Objects(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<iGARLATOR_Public_Transport_ConsumerPublic_Transport_Objects, byte[]> retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndGet_Public_Transport_Objects(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginGet_Public_Transport_Route_Details(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, System.DateTime For_Date, string Shape_ID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_Public_Transport_Route_Details(SecurityID, Route, For_Date, Shape_ID, callback, asyncState);
        }

        Public_Transport_Route_Extended_Info iGARLATOR_Public_Transport_Consumer.EndGet_Public_Transport_Route_Details(System.IAsyncResult result) {
            return base.Channel.EndGet_Public_Transport_Route_Details(result);
        }

        private System.IAsyncResult OnBeginGet_Public_Transport_Route_Details(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, byte[]> SecurityID = ((System.Collections.Generic.Dictionary<int, byte[]>)(inValues[0]));
            Public_Transport_Route Route = ((Public_Transport_Route)(inValues[1]));
            System.DateTime For_Date = ((System.DateTime)(inValues[2]));
            string Shape_ID = ((string)(inValues[3]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginGet_Public_Transport_Route_Details(SecurityID, Route, For_Date, Shape_ID, callback, asyncState);
        }

        private object[] OnEndGet_Public_Transport_Route_Details(System.IAsyncResult result) {
            Public_Transport_Route_Extended_Info retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndGet_Public_Transport_Route_Details(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginGet_Public_Transport_Pattern_Details(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.Collections.Generic.List<Public_Transport_Route_Pattern_Request> Patterns, System.DateTime For_Date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_Public_Transport_Pattern_Details(SecurityID, Patterns, For_Date, callback, asyncState);
        }

        System.Collections.Generic.List<Route_Pattern_Details> iGARLATOR_Public_Transport_Consumer.EndGet_Public_Transport_Pattern_Details(System.IAsyncResult result) {
            return base.Channel.EndGet_Public_Transport_Pattern_Details(result);
        }

        private System.IAsyncResult OnBeginGet_Public_Transport_Pattern_Details(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, byte[]> SecurityID = ((System.Collections.Generic.Dictionary<int, byte[]>)(inValues[0]));
            System.Collections.Generic.List<Public_Transport_Route_Pattern_Request> Patterns = ((System.Collections.Generic.List<Public_Transport_Route_Pattern_Request>)(inValues[1]));
            System.DateTime For_Date = ((System.DateTime)(inValues[2]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginGet_Public_Transport_Pattern_Details(SecurityID, Patterns, For_Date, callback, asyncState);
        }

        private object[] OnEndGet_Public_Transport_Pattern_Details(System.IAsyncResult result) {
            System.Collections.Generic.List<Route_Pattern_Details> retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndGet_Public_Transport_Pattern_Details(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginGet_Public_Transport_Route_Details_Compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, System.DateTime For_Date, string Shape_ID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_Public_Transport_Route_Details_Compressed(SecurityID, Route, For_Date, Shape_ID, callback, asyncState);
        }

        byte[] iGARLATOR_Public_Transport_Consumer.EndGet_Public_Transport_Route_Details_Compressed(System.IAsyncResult result) {
            return base.Channel.EndGet_Public_Transport_Route_Details_Compressed(result);
        }

        private System.IAsyncResult OnBeginGet_Public_Transport_Route_Details_Compressed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, byte[]> SecurityID = ((System.Collections.Generic.Dictionary<int, byte[]>)(inValues[0]));
            Public_Transport_Route Route = ((Public_Transport_Route)(inValues[1]));
            System.DateTime For_Date = ((System.DateTime)(inValues[2]));
            string Shape_ID = ((string)(inValues[3]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginGet_Public_Transport_Route_Details_Compressed(SecurityID, Route, For_Date, Shape_ID, callback, asyncState);
        }

        private object[] OnEndGet_Public_Transport_Route_Details_Compressed(System.IAsyncResult result) {
            byte[] retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndGet_Public_Transport_Route_Details_Compressed(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginM_Get_Public_Transport_Route_Details_Compressed(byte[] SecurityID, Public_Transport_Route Route, string Shape_ID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginM_Get_Public_Transport_Route_Details_Compressed(SecurityID, Route, Shape_ID, callback, asyncState);
        }

        byte[] iGARLATOR_Public_Transport_Consumer.EndM_Get_Public_Transport_Route_Details_Compressed(System.IAsyncResult result) {
            return base.Channel.EndM_Get_Public_Transport_Route_Details_Compressed(result);
        }

        private System.IAsyncResult OnBeginM_Get_Public_Transport_Route_Details_Compressed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] SecurityID = ((byte[])(inValues[0]));
            Public_Transport_Route Route = ((Public_Transport_Route)(inValues[1]));
            string Shape_ID = ((string)(inValues[2]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginM_Get_Public_Transport_Route_Details_Compressed(SecurityID, Route, Shape_ID, callback, asyncState);
        }

        private object[] OnEndM_Get_Public_Transport_Route_Details_Compressed(System.IAsyncResult result) {
            byte[] retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndM_Get_Public_Transport_Route_Details_Compressed(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginGet_Public_Transport_Route_Schedule(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, System.DateTime After_Date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_Public_Transport_Route_Schedule(SecurityID, Route, After_Date, callback, asyncState);
        }

        System.Collections.Generic.List<Route_Pattern_Details> iGARLATOR_Public_Transport_Consumer.EndGet_Public_Transport_Route_Schedule(System.IAsyncResult result) {
            return base.Channel.EndGet_Public_Transport_Route_Schedule(result);
        }

        private System.IAsyncResult OnBeginGet_Public_Transport_Route_Schedule(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, byte[]> SecurityID = ((System.Collections.Generic.Dictionary<int, byte[]>)(inValues[0]));
            Public_Transport_Route Route = ((Public_Transport_Route)(inValues[1]));
            System.DateTime After_Date = ((System.DateTime)(inValues[2]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginGet_Public_Transport_Route_Schedule(SecurityID, Route, After_Date, callback, asyncState);
        }

        private object[] OnEndGet_Public_Transport_Route_Schedule(System.IAsyncResult result) {
            System.Collections.Generic.List<Route_Pattern_Details> retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndGet_Public_Transport_Route_Schedule(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginGet_Public_Transport_Route_Schedule_Compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, System.DateTime After_Date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_Public_Transport_Route_Schedule_Compressed(SecurityID, Route, After_Date, callback, asyncState);
        }

        byte[] iGARLATOR_Public_Transport_Consumer.EndGet_Public_Transport_Route_Schedule_Compressed(System.IAsyncResult result) {
            return base.Channel.EndGet_Public_Transport_Route_Schedule_Compressed(result);
        }

        private System.IAsyncResult OnBeginGet_Public_Transport_Route_Schedule_Compressed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, byte[]> SecurityID = ((System.Collections.Generic.Dictionary<int, byte[]>)(inValues[0]));
            Public_Transport_Route Route = ((Public_Transport_Route)(inValues[1]));
            System.DateTime After_Date = ((System.DateTime)(inValues[2]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginGet_Public_Transport_Route_Schedule_Compressed(SecurityID, Route, After_Date, callback, asyncState);
        }

        private object[] OnEndGet_Public_Transport_Route_Schedule_Compressed(System.IAsyncResult result) {
            byte[] retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndGet_Public_Transport_Route_Schedule_Compressed(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginM_Get_Public_Transport_Route_Schedule_Compressed(byte[] SecurityID, Public_Transport_Route Route, System.DateTime After_Date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginM_Get_Public_Transport_Route_Schedule_Compressed(SecurityID, Route, After_Date, callback, asyncState);
        }

        byte[] iGARLATOR_Public_Transport_Consumer.EndM_Get_Public_Transport_Route_Schedule_Compressed(System.IAsyncResult result) {
            return base.Channel.EndM_Get_Public_Transport_Route_Schedule_Compressed(result);
        }

        private System.IAsyncResult OnBeginM_Get_Public_Transport_Route_Schedule_Compressed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] SecurityID = ((byte[])(inValues[0]));
            Public_Transport_Route Route = ((Public_Transport_Route)(inValues[1]));
            System.DateTime After_Date = ((System.DateTime)(inValues[2]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginM_Get_Public_Transport_Route_Schedule_Compressed(SecurityID, Route, After_Date, callback, asyncState);
        }

        private object[] OnEndM_Get_Public_Transport_Route_Schedule_Compressed(System.IAsyncResult result) {
            byte[] retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndM_Get_Public_Transport_Route_Schedule_Compressed(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginGet_Public_Transport_Route_Daily_Schedule_At_Stop(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, Route_Stop Route_Stop, System.DateTime After_Date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_Public_Transport_Route_Daily_Schedule_At_Stop(SecurityID, Route, Route_Stop, After_Date, callback, asyncState);
        }

        System.Collections.Generic.List<Route_Pattern_Details> iGARLATOR_Public_Transport_Consumer.EndGet_Public_Transport_Route_Daily_Schedule_At_Stop(System.IAsyncResult result) {
            return base.Channel.EndGet_Public_Transport_Route_Daily_Schedule_At_Stop(result);
        }

        private System.IAsyncResult OnBeginGet_Public_Transport_Route_Daily_Schedule_At_Stop(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, byte[]> SecurityID = ((System.Collections.Generic.Dictionary<int, byte[]>)(inValues[0]));
            Public_Transport_Route Route = ((Public_Transport_Route)(inValues[1]));
            Route_Stop Route_Stop = ((Route_Stop)(inValues[2]));
            System.DateTime After_Date = ((System.DateTime)(inValues[3]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginGet_Public_Transport_Route_Daily_Schedule_At_Stop(SecurityID, Route, Route_Stop, After_Date, callback, asyncState);
        }

        private object[] OnEndGet_Public_Transport_Route_Daily_Schedule_At_Stop(System.IAsyncResult result) {
            System.Collections.Generic.List<Route_Pattern_Details> retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndGet_Public_Transport_Route_Daily_Schedule_At_Stop(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginGet_Public_Transport_Route_Daily_Schedule_At_Stop_Compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, Route_Stop Route_Stop, System.DateTime After_Date, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_Public_Transport_Route_Daily_Schedule_At_Stop_Compressed(SecurityID, Route, Route_Stop, After_Date, callback, asyncState);
        }

        byte[] iGARLATOR_Public_Transport_Consumer.EndGet_Public_Transport_Route_Daily_Schedule_At_Stop_Compressed(System.IAsyncResult result) {
            return base.Channel.EndGet_Public_Transport_Route_Daily_Schedule_At_Stop_Compressed(result);
        }

        private System.IAsyncResult OnBeginGet_Public_Transport_Route_Daily_Schedule_At_Stop_Compressed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, byte[]> SecurityID = ((System.Collections.Generic.Dictionary<int, byte[]>)(inValues[0]));
            Public_Transport_Route Route = ((Public_Transport_Route)(inValues[1]));
            Route_Stop Route_Stop = ((Route_Stop)(inValues[2]));
            System.DateTime After_Date = ((System.DateTime)(inValues[3]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginGet_Public_Transport_Route_Daily_Schedule_At_Stop_Compressed(SecurityID, Route, Route_Stop, After_Date, callback, asyncState);
        }

        private object[] OnEndGet_Public_Transport_Route_Daily_Schedule_At_Stop_Compressed(System.IAsyncResult result) {
            byte[] retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndGet_Public_Transport_Route_Daily_Schedule_At_Stop_Compressed(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginGet_Public_Transport_Survey_Items(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, iGARLATOR_Public_Transport_ConsumerPublic_Transport_Survey_Types Survey_Type, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_Public_Transport_Survey_Items(SecurityID, Survey_Type, callback, asyncState);
        }

        System.Collections.Generic.List<Public_Transport_Survey> iGARLATOR_Public_Transport_Consumer.EndGet_Public_Transport_Survey_Items(System.IAsyncResult result) {
            return base.Channel.EndGet_Public_Transport_Survey_Items(result);
        }

        private System.IAsyncResult OnBeginGet_Public_Transport_Survey_Items(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, byte[]> SecurityID = ((System.Collections.Generic.Dictionary<int, byte[]>)(inValues[0]));
            iGARLATOR_Public_Transport_ConsumerPublic_Transport_Survey_Types Survey_Type = ((iGARLATOR_Public_Transport_ConsumerPublic_Transport_Survey_Types)(inValues[1]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginGet_Public_Transport_Survey_Items(SecurityID, Survey_Type, callback, asyncState);
        }

        private object[] OnEndGet_Public_Transport_Survey_Items(System.IAsyncResult result) {
            System.Collections.Generic.List<Public_Transport_Survey> retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndGet_Public_Transport_Survey_Items(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginGet_Questions(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_Questions(SecurityID, callback, asyncState);
        }

        System.Collections.Generic.List<Questionnaire> iGARLATOR_Public_Transport_Consumer.EndGet_Questions(System.IAsyncResult result) {
            return base.Channel.EndGet_Questions(result);
        }

        private System.IAsyncResult OnBeginGet_Questions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, byte[]> SecurityID = ((System.Collections.Generic.Dictionary<int, byte[]>)(inValues[0]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginGet_Questions(SecurityID, callback, asyncState);
        }

        private object[] OnEndGet_Questions(System.IAsyncResult result) {
            System.Collections.Generic.List<Questionnaire> retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndGet_Questions(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginGet_Questions_compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGet_Questions_compressed(SecurityID, callback, asyncState);
        }

        byte[] iGARLATOR_Public_Transport_Consumer.EndGet_Questions_compressed(System.IAsyncResult result) {
            return base.Channel.EndGet_Questions_compressed(result);
        }

        private System.IAsyncResult OnBeginGet_Questions_compressed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, byte[]> SecurityID = ((System.Collections.Generic.Dictionary<int, byte[]>)(inValues[0]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginGet_Questions_compressed(SecurityID, callback, asyncState);
        }

        private object[] OnEndGet_Questions_compressed(System.IAsyncResult result) {
            byte[] retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndGet_Questions_compressed(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginM_Get_Questions_compressed(byte[] SecurityID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginM_Get_Questions_compressed(SecurityID, callback, asyncState);
        }

        byte[] iGARLATOR_Public_Transport_Consumer.EndM_Get_Questions_compressed(System.IAsyncResult result) {
            return base.Channel.EndM_Get_Questions_compressed(result);
        }

        private System.IAsyncResult OnBeginM_Get_Questions_compressed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] SecurityID = ((byte[])(inValues[0]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginM_Get_Questions_compressed(SecurityID, callback, asyncState);
        }

        private object[] OnEndM_Get_Questions_compressed(System.IAsyncResult result) {
            byte[] retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndM_Get_Questions_compressed(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginSet_Questions_Answers(byte[] SecurityID, System.Collections.Generic.List<Questionnaire_Response> Reported, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSet_Questions_Answers(SecurityID, Reported, callback, asyncState);
        }

        object iGARLATOR_Public_Transport_Consumer.EndSet_Questions_Answers(System.IAsyncResult result) {
            return base.Channel.EndSet_Questions_Answers(result);
        }

        private System.IAsyncResult OnBeginSet_Questions_Answers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] SecurityID = ((byte[])(inValues[0]));
            System.Collections.Generic.List<Questionnaire_Response> Reported = ((System.Collections.Generic.List<Questionnaire_Response>)(inValues[1]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginSet_Questions_Answers(SecurityID, Reported, callback, asyncState);
        }

        private object[] OnEndSet_Questions_Answers(System.IAsyncResult result) {
            object retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndSet_Questions_Answers(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginM_Set_Questions_Answers(byte[] SecurityID, System.Collections.Generic.List<Questionnaire_Response> Reported, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginM_Set_Questions_Answers(SecurityID, Reported, callback, asyncState);
        }

        bool iGARLATOR_Public_Transport_Consumer.EndM_Set_Questions_Answers(System.IAsyncResult result) {
            return base.Channel.EndM_Set_Questions_Answers(result);
        }

        private System.IAsyncResult OnBeginM_Set_Questions_Answers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] SecurityID = ((byte[])(inValues[0]));
            System.Collections.Generic.List<Questionnaire_Response> Reported = ((System.Collections.Generic.List<Questionnaire_Response>)(inValues[1]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginM_Set_Questions_Answers(SecurityID, Reported, callback, asyncState);
        }

        private object[] OnEndM_Set_Questions_Answers(System.IAsyncResult result) {
            bool retVal = ((iGARLATOR_Public_Transport_Consumer)(this)).EndM_Set_Questions_Answers(result);
            return new object[] {
                    retVal};
        }

        System.IAsyncResult iGARLATOR_Public_Transport_Consumer.BeginReport_Survey_Items(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.Collections.Generic.List<Public_Transport_Survey_Report_Item> Survey_Items, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReport_Survey_Items(SecurityID, Survey_Items, callback, asyncState);
        }

        private System.IAsyncResult OnBeginReport_Survey_Items(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, byte[]> SecurityID = ((System.Collections.Generic.Dictionary<int, byte[]>)(inValues[0]));
            System.Collections.Generic.List<Public_Transport_Survey_Report_Item> Survey_Items = ((System.Collections.Generic.List<Public_Transport_Survey_Report_Item>)(inValues[1]));
            return ((iGARLATOR_Public_Transport_Consumer)(this)).BeginReport_Survey_Items(SecurityID, Survey_Items, callback, asyncState);
        }

        private object[] OnEndReport_Survey_Items(System.IAsyncResult result) {
            ((iGARLATOR_Public_Transport_Consumer)(this)).EndReport_Survey_Items(result);
            return null;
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
        
        protected override iGARLATOR_Public_Transport_Consumer CreateChannel() {
            return new iGARLATOR_Public_Transport_ConsumerClientChannel(this);
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(string endpointConfigurationName) {
            if ((endpointConfigurationName == "Renbevio.Client.Transport.iGARLATOR_Public_Transport_Consumer")) {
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
            return GetBindingForEndpoint("Renbevio.Client.Transport.iGARLATOR_Public_Transport_Consumer");
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return GetEndpointAddress("Renbevio.Client.Transport.iGARLATOR_Public_Transport_Consumer");
        }

        private partial class iGARLATOR_Public_Transport_ConsumerClientChannel : System.ServiceModel.ClientBase<iGARLATOR_Public_Transport_Consumer>.ChannelBase<iGARLATOR_Public_Transport_Consumer>, iGARLATOR_Public_Transport_Consumer {
            public iGARLATOR_Public_Transport_ConsumerClientChannel(System.ServiceModel.ClientBase<iGARLATOR_Public_Transport_Consumer> client) : 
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

            public System.IAsyncResult BeginGet_All_Routes(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.DateTime For_Date, bool Full_Info, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = SecurityID;
                _args[1] = For_Date;
                _args[2] = Full_Info;
                System.IAsyncResult _result = base.BeginInvoke("Get_All_Routes", _args, callback, asyncState);
                return _result;
            }

            public System.Collections.Generic.List<Public_Transport_Route> EndGet_All_Routes(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.List<Public_Transport_Route> _result = ((System.Collections.Generic.List<Public_Transport_Route>)(base.EndInvoke("Get_All_Routes", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_All_Routes_Compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.DateTime For_Date, bool Full_Info, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = SecurityID;
                _args[1] = For_Date;
                _args[2] = Full_Info;
                System.IAsyncResult _result = base.BeginInvoke("Get_All_Routes_Compressed", _args, callback, asyncState);
                return _result;
            }

            public byte[] EndGet_All_Routes_Compressed(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("Get_All_Routes_Compressed", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_Full_Flat_Routes_List(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.DateTime For_Date, bool Full_Info, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = SecurityID;
                _args[1] = For_Date;
                _args[2] = Full_Info;
                System.IAsyncResult _result = base.BeginInvoke("Get_Full_Flat_Routes_List", _args, callback, asyncState);
                return _result;
            }

            public System.Collections.Generic.List<Pattern_Flat_Item> EndGet_Full_Flat_Routes_List(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.List<Pattern_Flat_Item> _result = ((System.Collections.Generic.List<Pattern_Flat_Item>)(base.EndInvoke("Get_Full_Flat_Routes_List", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_Full_Flat_Routes_List_Compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.DateTime For_Date, bool Full_Info, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = SecurityID;
                _args[1] = For_Date;
                _args[2] = Full_Info;
                System.IAsyncResult _result = base.BeginInvoke("Get_Full_Flat_Routes_List_Compressed", _args, callback, asyncState);
                return _result;
            }

            public byte[] EndGet_Full_Flat_Routes_List_Compressed(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("Get_Full_Flat_Routes_List_Compressed", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginM_Get_Full_Flat_Routes_List_Compressed(byte[] SecurityID, System.DateTime For_Date, bool Full_Info, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = SecurityID;
                _args[1] = For_Date;
                _args[2] = Full_Info;
                System.IAsyncResult _result = base.BeginInvoke("M_Get_Full_Flat_Routes_List_Compressed", _args, callback, asyncState);
                return _result;
            }

            public byte[] EndM_Get_Full_Flat_Routes_List_Compressed(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("M_Get_Full_Flat_Routes_List_Compressed", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_Map_Items_for_Route(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, General_Position Position, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = SecurityID;
                _args[1] = Route;
                _args[2] = Position;
                System.IAsyncResult _result = base.BeginInvoke("Get_Map_Items_for_Route", _args, callback, asyncState);
                return _result;
            }

            public System.Collections.Generic.List<General_Arround_Object> EndGet_Map_Items_for_Route(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.List<General_Arround_Object> _result = ((System.Collections.Generic.List<General_Arround_Object>)(base.EndInvoke("Get_Map_Items_for_Route", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_Map_Items_for_Route_Compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, General_Position Position, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = SecurityID;
                _args[1] = Route;
                _args[2] = Position;
                System.IAsyncResult _result = base.BeginInvoke("Get_Map_Items_for_Route_Compressed", _args, callback, asyncState);
                return _result;
            }

            public byte[] EndGet_Map_Items_for_Route_Compressed(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("Get_Map_Items_for_Route_Compressed", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginM_Get_Map_Items_for_Route_Compressed(byte[] SecurityID, Public_Transport_Route Route, General_Position Position, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = SecurityID;
                _args[1] = Route;
                _args[2] = Position;
                System.IAsyncResult _result = base.BeginInvoke("M_Get_Map_Items_for_Route_Compressed", _args, callback, asyncState);
                return _result;
            }

            public byte[] EndM_Get_Map_Items_for_Route_Compressed(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("M_Get_Map_Items_for_Route_Compressed", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_Public_Transport_Objects(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.DateTime For_Date, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = SecurityID;
                _args[1] = For_Date;
                System.IAsyncResult _result = base.BeginInvoke("Get_Public_Transport_Objects", _args, callback, asyncState);
                return _result;
            }

            public System.Collections.Generic.Dictionary<iGARLATOR_Public_Transport_ConsumerPublic_Transport_Objects, byte[]> EndGet_Public_Transport_Objects(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.Dictionary<iGARLATOR_Public_Transport_ConsumerPublic_Transport_Objects, byte[]> _result = ((System.Collections.Generic.Dictionary<iGARLATOR_Public_Transport_ConsumerPublic_Transport_Objects, byte[]>)(base.EndInvoke("Get_Public_Transport_Objects", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_Public_Transport_Route_Details(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, System.DateTime For_Date, string Shape_ID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = SecurityID;
                _args[1] = Route;
                _args[2] = For_Date;
                _args[3] = Shape_ID;
                System.IAsyncResult _result = base.BeginInvoke("Get_Public_Transport_Route_Details", _args, callback, asyncState);
                return _result;
            }

            public Public_Transport_Route_Extended_Info EndGet_Public_Transport_Route_Details(System.IAsyncResult result) {
                object[] _args = new object[0];
                Public_Transport_Route_Extended_Info _result = ((Public_Transport_Route_Extended_Info)(base.EndInvoke("Get_Public_Transport_Route_Details", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_Public_Transport_Pattern_Details(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.Collections.Generic.List<Public_Transport_Route_Pattern_Request> Patterns, System.DateTime For_Date, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = SecurityID;
                _args[1] = Patterns;
                _args[2] = For_Date;
                System.IAsyncResult _result = base.BeginInvoke("Get_Public_Transport_Pattern_Details", _args, callback, asyncState);
                return _result;
            }

            public System.Collections.Generic.List<Route_Pattern_Details> EndGet_Public_Transport_Pattern_Details(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.List<Route_Pattern_Details> _result = ((System.Collections.Generic.List<Route_Pattern_Details>)(base.EndInvoke("Get_Public_Transport_Pattern_Details", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_Public_Transport_Route_Details_Compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, System.DateTime For_Date, string Shape_ID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = SecurityID;
                _args[1] = Route;
                _args[2] = For_Date;
                _args[3] = Shape_ID;
                System.IAsyncResult _result = base.BeginInvoke("Get_Public_Transport_Route_Details_Compressed", _args, callback, asyncState);
                return _result;
            }

            public byte[] EndGet_Public_Transport_Route_Details_Compressed(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("Get_Public_Transport_Route_Details_Compressed", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginM_Get_Public_Transport_Route_Details_Compressed(byte[] SecurityID, Public_Transport_Route Route, string Shape_ID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = SecurityID;
                _args[1] = Route;
                _args[2] = Shape_ID;
                System.IAsyncResult _result = base.BeginInvoke("M_Get_Public_Transport_Route_Details_Compressed", _args, callback, asyncState);
                return _result;
            }

            public byte[] EndM_Get_Public_Transport_Route_Details_Compressed(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("M_Get_Public_Transport_Route_Details_Compressed", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_Public_Transport_Route_Schedule(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, System.DateTime After_Date, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = SecurityID;
                _args[1] = Route;
                _args[2] = After_Date;
                System.IAsyncResult _result = base.BeginInvoke("Get_Public_Transport_Route_Schedule", _args, callback, asyncState);
                return _result;
            }

            public System.Collections.Generic.List<Route_Pattern_Details> EndGet_Public_Transport_Route_Schedule(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.List<Route_Pattern_Details> _result = ((System.Collections.Generic.List<Route_Pattern_Details>)(base.EndInvoke("Get_Public_Transport_Route_Schedule", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_Public_Transport_Route_Schedule_Compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, System.DateTime After_Date, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = SecurityID;
                _args[1] = Route;
                _args[2] = After_Date;
                System.IAsyncResult _result = base.BeginInvoke("Get_Public_Transport_Route_Schedule_Compressed", _args, callback, asyncState);
                return _result;
            }

            public byte[] EndGet_Public_Transport_Route_Schedule_Compressed(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("Get_Public_Transport_Route_Schedule_Compressed", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginM_Get_Public_Transport_Route_Schedule_Compressed(byte[] SecurityID, Public_Transport_Route Route, System.DateTime After_Date, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = SecurityID;
                _args[1] = Route;
                _args[2] = After_Date;
                System.IAsyncResult _result = base.BeginInvoke("M_Get_Public_Transport_Route_Schedule_Compressed", _args, callback, asyncState);
                return _result;
            }

            public byte[] EndM_Get_Public_Transport_Route_Schedule_Compressed(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("M_Get_Public_Transport_Route_Schedule_Compressed", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_Public_Transport_Route_Daily_Schedule_At_Stop(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, Route_Stop Route_Stop, System.DateTime After_Date, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = SecurityID;
                _args[1] = Route;
                _args[2] = Route_Stop;
                _args[3] = After_Date;
                System.IAsyncResult _result = base.BeginInvoke("Get_Public_Transport_Route_Daily_Schedule_At_Stop", _args, callback, asyncState);
                return _result;
            }

            public System.Collections.Generic.List<Route_Pattern_Details> EndGet_Public_Transport_Route_Daily_Schedule_At_Stop(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.List<Route_Pattern_Details> _result = ((System.Collections.Generic.List<Route_Pattern_Details>)(base.EndInvoke("Get_Public_Transport_Route_Daily_Schedule_At_Stop", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_Public_Transport_Route_Daily_Schedule_At_Stop_Compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, Public_Transport_Route Route, Route_Stop Route_Stop, System.DateTime After_Date, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = SecurityID;
                _args[1] = Route;
                _args[2] = Route_Stop;
                _args[3] = After_Date;
                System.IAsyncResult _result = base.BeginInvoke("Get_Public_Transport_Route_Daily_Schedule_At_Stop_Compressed", _args, callback, asyncState);
                return _result;
            }

            public byte[] EndGet_Public_Transport_Route_Daily_Schedule_At_Stop_Compressed(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("Get_Public_Transport_Route_Daily_Schedule_At_Stop_Compressed", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_Public_Transport_Survey_Items(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, iGARLATOR_Public_Transport_ConsumerPublic_Transport_Survey_Types Survey_Type, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = SecurityID;
                _args[1] = Survey_Type;
                System.IAsyncResult _result = base.BeginInvoke("Get_Public_Transport_Survey_Items", _args, callback, asyncState);
                return _result;
            }

            public System.Collections.Generic.List<Public_Transport_Survey> EndGet_Public_Transport_Survey_Items(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.List<Public_Transport_Survey> _result = ((System.Collections.Generic.List<Public_Transport_Survey>)(base.EndInvoke("Get_Public_Transport_Survey_Items", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_Questions(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = SecurityID;
                System.IAsyncResult _result = base.BeginInvoke("Get_Questions", _args, callback, asyncState);
                return _result;
            }

            public System.Collections.Generic.List<Questionnaire> EndGet_Questions(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.List<Questionnaire> _result = ((System.Collections.Generic.List<Questionnaire>)(base.EndInvoke("Get_Questions", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGet_Questions_compressed(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = SecurityID;
                System.IAsyncResult _result = base.BeginInvoke("Get_Questions_compressed", _args, callback, asyncState);
                return _result;
            }

            public byte[] EndGet_Questions_compressed(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("Get_Questions_compressed", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginM_Get_Questions_compressed(byte[] SecurityID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = SecurityID;
                System.IAsyncResult _result = base.BeginInvoke("M_Get_Questions_compressed", _args, callback, asyncState);
                return _result;
            }

            public byte[] EndM_Get_Questions_compressed(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("M_Get_Questions_compressed", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginSet_Questions_Answers(byte[] SecurityID, System.Collections.Generic.List<Questionnaire_Response> Reported, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = SecurityID;
                _args[1] = Reported;
                System.IAsyncResult _result = base.BeginInvoke("Set_Questions_Answers", _args, callback, asyncState);
                return _result;
            }

            public object EndSet_Questions_Answers(System.IAsyncResult result) {
                object[] _args = new object[0];
                object _result = ((object)(base.EndInvoke("Set_Questions_Answers", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginM_Set_Questions_Answers(byte[] SecurityID, System.Collections.Generic.List<Questionnaire_Response> Reported, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = SecurityID;
                _args[1] = Reported;
                System.IAsyncResult _result = base.BeginInvoke("M_Set_Questions_Answers", _args, callback, asyncState);
                return _result;
            }

            public bool EndM_Set_Questions_Answers(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("M_Set_Questions_Answers", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginReport_Survey_Items(System.Collections.Generic.Dictionary<int, byte[]> SecurityID, System.Collections.Generic.List<Public_Transport_Survey_Report_Item> Survey_Items, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = SecurityID;
                _args[1] = Survey_Items;
                System.IAsyncResult _result = base.BeginInvoke("Report_Survey_Items", _args, callback, asyncState);
                return _result;
            }

            public void EndReport_Survey_Items(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("Report_Survey_Items", _args, result);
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
    public partial class Get_All_RoutesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_All_RoutesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<Public_Transport_Route> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<Public_Transport_Route>)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_All_Routes_CompressedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_All_Routes_CompressedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_Full_Flat_Routes_ListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_Full_Flat_Routes_ListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<Pattern_Flat_Item> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<Pattern_Flat_Item>)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_Full_Flat_Routes_List_CompressedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_Full_Flat_Routes_List_CompressedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class M_Get_Full_Flat_Routes_List_CompressedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public M_Get_Full_Flat_Routes_List_CompressedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_Map_Items_for_RouteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_Map_Items_for_RouteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    public partial class Get_Map_Items_for_Route_CompressedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_Map_Items_for_Route_CompressedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class M_Get_Map_Items_for_Route_CompressedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public M_Get_Map_Items_for_Route_CompressedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_Public_Transport_ObjectsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_Public_Transport_ObjectsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.Dictionary<iGARLATOR_Public_Transport_ConsumerPublic_Transport_Objects, byte[]> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.Dictionary<iGARLATOR_Public_Transport_ConsumerPublic_Transport_Objects, byte[]>)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_Public_Transport_Route_DetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_Public_Transport_Route_DetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Public_Transport_Route_Extended_Info Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Public_Transport_Route_Extended_Info)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_Public_Transport_Pattern_DetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_Public_Transport_Pattern_DetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<Route_Pattern_Details> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<Route_Pattern_Details>)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_Public_Transport_Route_Details_CompressedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_Public_Transport_Route_Details_CompressedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class M_Get_Public_Transport_Route_Details_CompressedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public M_Get_Public_Transport_Route_Details_CompressedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_Public_Transport_Route_ScheduleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_Public_Transport_Route_ScheduleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<Route_Pattern_Details> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<Route_Pattern_Details>)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_Public_Transport_Route_Schedule_CompressedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_Public_Transport_Route_Schedule_CompressedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class M_Get_Public_Transport_Route_Schedule_CompressedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public M_Get_Public_Transport_Route_Schedule_CompressedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_Public_Transport_Route_Daily_Schedule_At_StopCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_Public_Transport_Route_Daily_Schedule_At_StopCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<Route_Pattern_Details> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<Route_Pattern_Details>)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_Public_Transport_Route_Daily_Schedule_At_Stop_CompressedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_Public_Transport_Route_Daily_Schedule_At_Stop_CompressedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_Public_Transport_Survey_ItemsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_Public_Transport_Survey_ItemsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<Public_Transport_Survey> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<Public_Transport_Survey>)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_QuestionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_QuestionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<Questionnaire> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<Questionnaire>)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Get_Questions_compressedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Get_Questions_compressedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class M_Get_Questions_compressedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public M_Get_Questions_compressedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public byte[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Set_Questions_AnswersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Set_Questions_AnswersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public object Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((object)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class M_Set_Questions_AnswersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public M_Set_Questions_AnswersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
}
