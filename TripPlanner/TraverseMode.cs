/*
 * Names the travel modes; each constant's number is its declared position, with WALK as 0.
 */
using Newtonsoft.Json;

namespace TripPlanner {
    public enum TraverseMode { WALK, BICYCLE, CAR, TRAM, SUBWAY, RAIL, BUS, FERRY, CABLE_CAR, GONDOLA, FUNICULAR, TRANSIT, TRAINISH, BUSISH, BOARDING, ALIGHTING, TRANSFER, STL, CUSTOM_MOTOR_VEHICLE }
}
