/*
 * Fare categories, numbered in declared order from 0 for regular.
 */
using Newtonsoft.Json;

namespace TripPlanner {
    public enum fareType { regular, student, senior, tram, special }
}
