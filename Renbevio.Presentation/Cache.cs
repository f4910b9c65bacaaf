using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using Renbevio.Business.BP;
using Renbevio.Client.User;

namespace Renbevio.Presentation
{
    /// <summary>
    /// The rows around the map centre, by table and id, as the server last gave them, and the
    /// queries that search them.
    /// </summary>
    public partial class Cache
    {
        public static Cache Current { get; } = new Cache();

        readonly Dictionary<string, Dictionary<int, Row>> _tables = new Dictionary<string, Dictionary<int, Row>>();
        Task _refresh;

        /// <summary>
        /// The row of the table with this id, or null when none is around.
        /// </summary>
        public object Get(string table, int id)
        {
            lock (_tables)
            {
                return _tables.TryGetValue(table, out var rows) && rows.TryGetValue(id, out var row) ? row : null;
            }
        }

        public List<Row> Rows(string table)
        {
            lock (_tables)
            {
                return _tables.TryGetValue(table, out var rows) ? rows.Values.ToList() : new List<Row>();
            }
        }

        /// <summary>
        /// Runs the query on the rows held now.
        /// </summary>
        public object Run(Query query)
        {
            return query.Run(this);
        }

        /// <summary>
        /// Brings the rows around the map centre from the server, then runs the query on them.
        /// </summary>
        public async Task<object> RunAsync(Query query)
        {
            await Refresh();
            return Run(query);
        }

        /// <summary>
        /// Queries that run together share one trip to the server.
        /// </summary>
        Task Refresh()
        {
            lock (_tables)
            {
                if (_refresh == null || _refresh.IsCompleted)
                {
                    _refresh = Bring();
                }
                return _refresh;
            }
        }

        /// <summary>
        /// The lines and places around the map centre, and the stops of those lines around it.
        /// </summary>
        async Task Bring()
        {
            var user = Mvx.IoCProvider.Resolve<IUserService>();
            await user.SetUserPosition();
            var routes = user.GetRoutes();
            var places = user.GetGeneralObjects();

            // The map shows a marker for each stop and place around.
            var map = Mvx.IoCProvider.Resolve<Renbevio.Business.Services.IMapService>();
            Action show = () =>
            {
                map.SetBusValues(routes.Where(r => r.Stops_Arround != null).SelectMany(r => r.Stops_Arround).ToList());
                map.SetGeneralValues(places);
            };
            if (Mvx.IoCProvider.TryResolve<MvvmCross.Base.IMvxMainThreadAsyncDispatcher>(out var dispatcher))
                await dispatcher.ExecuteOnMainThreadAsync(show);
            else
                show();

            lock (_tables)
            {
                _tables[Location.TableID] = Table(places.Select(p => new Location(p)));
                _tables[Stop.TableID] = Table(routes.Where(r => r.Stops_Arround != null).SelectMany(r => r.Stops_Arround).Select(s => new Stop(s)));
                _tables[Line.TableID] = Table(routes.Select(r => new Line(r)));
            }
        }

        /// <summary>
        /// A row seen twice (a stop on two lines) is kept as first seen, the nearest.
        /// </summary>
        static Dictionary<int, Row> Table(IEnumerable<Row> rows)
        {
            return rows.GroupBy(r => r.ID).ToDictionary(g => g.Key, g => g.First());
        }
    }

    /// <summary>
    /// One item around: its id in its table, the text searches look in, and its distance in metres
    /// from the map centre.
    /// </summary>
    public abstract class Row
    {
        public abstract int ID { get; }

        public abstract string Text { get; }

        public abstract double Distance { get; }
    }

    /// <summary>
    /// A place around: shared bikes, cars, boats...
    /// </summary>
    public class Location : Row
    {
        public const string TableID = "locations";

        public Location(General_Arround_Object item)
        {
            Item = item;
        }

        public General_Arround_Object Item { get; private set; }

        public override int ID => Item.Item_ID;

        public override string Text => Item.Name;

        public override double Distance => Item.Distance_From_Me;
    }

    /// <summary>
    /// A stop of a line around.
    /// </summary>
    public class Stop : Row
    {
        public const string TableID = "stops";

        public Stop(Near_By_Route_Stop item)
        {
            Item = item;
        }

        public Near_By_Route_Stop Item { get; private set; }

        public override int ID => Item.Internal_Stop_ID;

        /// <summary>
        /// What the stop is described as, else its name.
        /// </summary>
        public string Description => Item.Descriptition ?? Item.Name;

        public override string Text => Description;

        public override double Distance => Item.Distance_From_Me;
    }

    /// <summary>
    /// A line with a stop around, seen at its nearest stop.
    /// </summary>
    public class Line : Row
    {
        public const string TableID = "lines";

        public Line(Public_Transport_Near_By_Route item)
        {
            Item = item;
        }

        public Public_Transport_Near_By_Route Item { get; private set; }

        public override int ID => Item.Internal_Route_ID;

        public override string Text => Item.Line + " " + Item.Descriptition;

        public override double Distance => Item.Stops_Arround == null || Item.Stops_Arround.Count == 0 ? double.MaxValue : Item.Stops_Arround.Min(s => s.Distance_From_Me);
    }

    public static class QueryRequests
    {
        /// <summary>
        /// Metres from the map centre within which rows count as around.
        /// </summary>
        public const int DEFAULT_DISTANCE = 500;
    }

    /// <summary>
    /// A search among the rows around: the texts a row must hold (an empty text is held by every
    /// row, case is ignored) and the distance it must lie within.
    /// </summary>
    public abstract class Query
    {
        protected Query(int distance, params string[] texts)
        {
            Distance = distance;
            Texts = texts;
        }

        public int Distance { get; private set; }

        public string[] Texts { get; private set; }

        public static bool Holds(string text, params string[] texts)
        {
            return texts.All(t => string.IsNullOrEmpty(t) || (text ?? "").IndexOf(t, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        public abstract object Run(Cache cache);

        /// <summary>
        /// The rows of the tables within the distance.
        /// </summary>
        protected IEnumerable<Row> Around(Cache cache, params string[] tables)
        {
            return tables.SelectMany(t => cache.Rows(t)).Where(r => r.Distance <= Distance);
        }
    }

    public class AroundLocationsQuery : Query
    {
        public AroundLocationsQuery(string text, int distance) : base(distance, text) { }

        public override object Run(Cache cache)
        {
            return new LocationsResult().Show(Around(cache, Location.TableID), Texts);
        }
    }

    /// <summary>
    /// The stops, lines and places around; the map text, when given, must be held too.
    /// </summary>
    public class AroundTransportersQuery : Query
    {
        public AroundTransportersQuery(string text, int distance) : this(text, null, distance) { }

        public AroundTransportersQuery(string text, string map, int distance) : base(distance, text, map) { }

        public override object Run(Cache cache)
        {
            return new TransportersResult().Show(Around(cache, Stop.TableID, Line.TableID, Location.TableID), Texts);
        }
    }

    public class AroundStopsQuery : Query
    {
        public AroundStopsQuery(string text) : base(QueryRequests.DEFAULT_DISTANCE, text) { }

        public override object Run(Cache cache)
        {
            var lines = Around(cache, Line.TableID).Cast<Line>().ToList();
            return new AroundStopsResult
            {
                Elements = Around(cache, Stop.TableID).Where(s => Holds(s.Text, Texts)).Select(s => new SectionComposite
                {
                    Section = s.ID,
                    Lines = lines.Where(l => l.Item.Stops_Arround.Any(ls => ls.Internal_Stop_ID == s.ID)).Select(l => l.ID).ToArray()
                }).ToArray()
            };
        }
    }

    public class AroundLinesQuery : Query
    {
        public AroundLinesQuery(string text) : base(QueryRequests.DEFAULT_DISTANCE, text) { }

        public override object Run(Cache cache)
        {
            return new AroundLinesResult { Lines = Around(cache, Line.TableID).Where(l => Holds(l.Text, Texts)).Select(l => l.ID).ToArray() };
        }
    }

    /// <summary>
    /// The places, stops and lines a query found around, and those of them that hold its texts.
    /// </summary>
    public class QueryResult
    {
        Row[] _found = new Row[0];

        public Location[] AddLocations { get; private set; }

        public Stop[] AddStops { get; private set; }

        public Line[] AddLines { get; private set; }

        internal QueryResult Show(IEnumerable<Row> found, params string[] texts)
        {
            _found = found.ToArray();
            var shown = _found.Where(r => Query.Holds(r.Text, texts)).ToList();
            AddLocations = shown.OfType<Location>().ToArray();
            AddStops = shown.OfType<Stop>().ToArray();
            AddLines = shown.OfType<Line>().ToArray();
            return this;
        }

        /// <summary>
        /// A result of the same kind with the rows found that hold the query, whatever an earlier
        /// clone held.
        /// </summary>
        public QueryResult Clone(string query)
        {
            return ((QueryResult)MemberwiseClone()).Show(_found, query);
        }
    }

    public class LocationsResult : QueryResult { }

    public class TransportersResult : QueryResult { }

    /// <summary>
    /// A stop around, as a section of the lines around that serve it.
    /// </summary>
    public class SectionComposite
    {
        /// <summary>
        /// The stop's id.
        /// </summary>
        public int Section { get; set; }

        public int[] Lines { get; set; }
    }

    public class AroundStopsResult
    {
        public SectionComposite[] Elements { get; set; }
    }

    /// <summary>
    /// The ids of the lines found.
    /// </summary>
    public class AroundLinesResult
    {
        public int[] Lines { get; set; }
    }
}
