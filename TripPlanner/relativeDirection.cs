/*
 * Turn instructions, numbered in declared order from 0 for HARD_LEFT.
 */
using Newtonsoft.Json;

namespace TripPlanner {
    public enum relativeDirection { HARD_LEFT, LEFT, SLIGHTLY_LEFT, CONTINUE, SLIGHTLY_RIGHT, RIGHT, HARD_RIGHT, CIRCLE_CLOCKWISE, CIRCLE_COUNTERCLOCKWISE, ELEVATOR, UTURN_LEFT, UTURN_RIGHT }
}
