/*
 * Eight compass directions, numbered clockwise from 0 for NORTH to 7 for NORTHWEST.
 */
using Newtonsoft.Json;

namespace TripPlanner {
    public enum absoluteDirection { NORTH, NORTHEAST, EAST, SOUTHEAST, SOUTH, SOUTHWEST, WEST, NORTHWEST }
}
