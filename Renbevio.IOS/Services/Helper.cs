/*
 * Notification names shared between services and views, each a static NSString created once.
 * MessageService posts ResetRouteStatus through the default notification center.
 */
using Foundation;

namespace Renbevio.IOS.Services
{
    public class Helper
    {
        public static NSString ResetRouteStatus = new NSString("ResetRouteStatus");
        public static NSString ResetScheduleStatus = new NSString("ResetScheduleStatus");
        public static NSString ScheduleScrollToRow = new NSString("ScheduleScrollToRow");
        public static NSString TripDetailWalkHight = new NSString("TripDetailWalkHight");
        public static NSString ReLoadGame= new NSString ("ReLoadGame");
        public static NSString ResetMapView = new NSString("ResetMapView");
        public static NSString ReturnToScheduleList = new NSString("ReturnToScheduleList");
    }
}
