// Stand-in for the GarlaTor back end: its small network, read from data.json, and the
// questions asked of it (distances, departures).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace TransitServer
{
    public class TransitData
    {
        public string Database { get; set; }
        public int SearchRadiusMeters { get; set; }
        public List<AgencyData> Agencies { get; set; }
        public List<StopData> Stops { get; set; }
        public List<LineData> Lines { get; set; }
        public List<ItemData> GeneralItems { get; set; }
        public List<TickerData> Tickers { get; set; }
        public List<QuestionnaireData> Questionnaires { get; set; }
        public List<UserData> Users { get; set; }
        public List<PlaceData> Places { get; set; }
        public SettingsData Settings { get; set; }
        public string DatabaseVersion { get; set; }

        public static TransitData Load(string path)
        {
            return JsonConvert.DeserializeObject<TransitData>(File.ReadAllText(path));
        }

        public StopData Stop(string id)
        {
            return Stops.First(s => s.Id == id);
        }

        public LineData Line(int id)
        {
            return Lines.FirstOrDefault(l => l.Id == id);
        }

        /// <summary>
        /// Great-circle distance in metres.
        /// </summary>
        public static double Distance(double lat1, double lon1, double lat2, double lon2)
        {
            const double R = 6371000;
            double dLat = (lat2 - lat1) * Math.PI / 180, dLon = (lon2 - lon1) * Math.PI / 180;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                + Math.Cos(lat1 * Math.PI / 180) * Math.Cos(lat2 * Math.PI / 180) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 2 * R * Math.Asin(Math.Sqrt(a));
        }
    }

    public class AgencyData
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string InfoUrl { get; set; }
        public string LogoUrl { get; set; }
        public bool Home { get; set; }
    }

    public class StopData
    {
        public string Id { get; set; }
        public int InternalId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
    }

    public class LineData
    {
        public int Id { get; set; }
        public int AgencyId { get; set; }
        public string Line { get; set; }
        public string Name { get; set; }
        public int Type { get; set; }
        public string Color { get; set; }
        public string TextColor { get; set; }
        public List<PatternData> Patterns { get; set; }
    }

    public class PatternData
    {
        public string ShapeId { get; set; }
        public string Sign { get; set; }
        public bool Base { get; set; }
        public List<string> Stops { get; set; }
        public List<int> Minutes { get; set; }
        public List<DayOfWeek> Days { get; set; }
        public TimeSpan First { get; set; }
        public TimeSpan Last { get; set; }
        public int Every { get; set; }

        public bool RunsOn(DateTime date)
        {
            return Days.Contains(date.DayOfWeek);
        }

        /// <summary>
        /// The times the pattern passes the stop at index on the given day, none when it does not
        /// run that day.
        /// </summary>
        public IEnumerable<DateTime> Times(int index, DateTime date)
        {
            if (!RunsOn(date))
            {
                yield break;
            }
            for (var t = First; t <= Last; t = t.Add(TimeSpan.FromMinutes(Every)))
            {
                yield return date.Date + t + TimeSpan.FromMinutes(Minutes[index]);
            }
        }

        /// <summary>
        /// The next count times at the stop from the moment on, over that day and the next.
        /// </summary>
        public List<DateTime> Next(int index, DateTime from, int count)
        {
            return Times(index, from.Date).Concat(Times(index, from.Date.AddDays(1)))
                .Where(t => t >= from).Take(count).ToList();
        }
    }

    public class ItemData
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Info { get; set; }
        public int Type { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
    }

    public class TickerData
    {
        public int Id { get; set; }
        public string Text { get; set; }
        public string Color { get; set; }
        public int Type { get; set; }
        public string Url { get; set; }
    }

    public class QuestionnaireData
    {
        public int Id { get; set; }
        public int Order { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int Type { get; set; }
        public string Icon { get; set; }
        public List<QuestionData> Items { get; set; }
    }

    public class QuestionData
    {
        public int Id { get; set; }
        public int Type { get; set; }
        public string Text { get; set; }
        public bool Mandatory { get; set; }
        public List<string> Options { get; set; }
        public int Max { get; set; }
    }

    public class UserData
    {
        public string Name { get; set; }
        public string Password { get; set; }
        public string ProfileId { get; set; }
        public string FullName { get; set; }
    }

    public class PlaceData
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public List<string> Types { get; set; }
    }

    /// <summary>
    /// The app's settings document; addresses are relative to the server.
    /// </summary>
    public class SettingsData
    {
        public string FeedBackUrl { get; set; }
        public string InfoUrl { get; set; }
    }
}
