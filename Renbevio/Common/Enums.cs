/*
 * Plain enumerations shared by the client code; none has behaviour, so each member's meaning comes
 * only from the code that uses it.
 */
namespace Renbevio.Common {

    public enum TripDetailStep {
        start1,
        start2,
        line_tick,
        line_teen,
        mid1,
        mid2,
        end1,
        end2
    }

	/// <summary>
	/// Members take implicit values from 0 in declaration order, so inserting or reordering members
	/// changes any stored numbers.
	/// </summary>
	public enum TransportType
	{
		bus,
		man_trip_planner,
		bus_trip_planner,
		subway_trip_planner,
		Unkown,
		empty_img,
	}

	public enum FavoritesType
	{
		Routes,
		BusStop,
		Deals,
		Trips
	}

	public enum ItineraryType
	{
		Fastest,
		Cheapest,
		LeastWalk,
		Other
	}

	/// <summary>
	/// Numbering starts at 1, so default(DealType) is 0 and matches no named member.
	/// </summary>
	public enum DealType
	{
		offer_1 = 1,
		offer_2 = 2,
		offer_3 = 3,
		offer_4 = 4,
		offer_5 = 5,
		offer_6 = 6,
		offer_7 = 7,
	}

	/// <summary>
	/// Values are fixed explicitly, and BusStop is 0, so it is also the default value.
	/// </summary>
	public enum ItemType
	{
		BusStop = 0,
		BusRoute = 1,
		RouteSchedule = 2,
		Deal = 3,
		General = 4
	}

    public enum ResultCodeEnum
    {
        None,
        Fail,
        Success
    }

    public enum ExpandingSteps {
        expand_steps,
        collapse_steps,
        empty_img
    }

    public enum Platform {
        Android,
        iOS
    }

    public enum FilterOrigin {
        Around,
        Schedule,
        Planner,
        Feedback,
        Global,
        Map,
        all,
        Ignore
    }
}
