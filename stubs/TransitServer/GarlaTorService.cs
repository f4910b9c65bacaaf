// Stand-in for the GarlaTor back end: both SOAP services answered from data.json. Logins are
// checked against its users, favourites and positions kept per user, items and routes found
// by distance, timetables computed for the date asked, questionnaire answers and feedback stored.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Renbevio.Client.Transport;
using Renbevio.Client.User;
using UserPosition = Renbevio.Client.User.General_Position;
using UserItem = Renbevio.Client.User.General_Arround_Object;
using UserRoute = Renbevio.Client.User.Public_Transport_Route;
using TransportPosition = Renbevio.Client.Transport.General_Position;
using TransportItem = Renbevio.Client.Transport.General_Arround_Object;
using TransportRoute = Renbevio.Client.Transport.Public_Transport_Route;
using TransportStop = Renbevio.Client.Transport.Route_Stop;

namespace TransitServer
{
    public class GarlaTorService : IUserContract, ITransportContract
    {
        /// <summary>
        /// The feedback pop-up lists its complaint categories as 1 to 27 (001's QUESTION_TYPE_n).
        /// </summary>
        const int FeedbackCategories = 27;

        readonly TransitData _data;
        readonly object _lock = new object();
        readonly Dictionary<string, string> _sessions = new Dictionary<string, string>();

        public Dictionary<string, List<Favorite_Item>> Favorites { get; } = new Dictionary<string, List<Favorite_Item>>();
        public Dictionary<string, List<User_Reported_Position>> Positions { get; } = new Dictionary<string, List<User_Reported_Position>>();
        public List<Questionnaire_Response> Answers { get; } = new List<Questionnaire_Response>();

        public GarlaTorService(TransitData data)
        {
            _data = data;
        }

        /// <summary>
        /// The user behind a security id; an unknown one is refused.
        /// </summary>
        string UserOf(byte[] securityId)
        {
            lock (_lock)
            {
                if (securityId != null && _sessions.TryGetValue(Convert.ToBase64String(securityId), out var user))
                {
                    return user;
                }
            }
            throw new FaultException("Unknown security id.");
        }

        #region User service
        public bool Server_OK()
        {
            return true;
        }

        public bool Transport_Server_OK()
        {
            return true;
        }

        public System_Login_Response M_User_Login(System_Login_Request Login_Data)
        {
            string user = null;
            switch (Login_Data.Authentication_Metod)
            {
                case System_Login_RequestAuthentication_Method_Type.By_User_password:
                    user = _data.Users.FirstOrDefault(u => string.Equals(u.Name, Login_Data.User_name, StringComparison.OrdinalIgnoreCase)
                        && u.Password == Login_Data.Password)?.Name;
                    break;
                case System_Login_RequestAuthentication_Method_Type.By_Profile_ID:
                    var device = string.IsNullOrEmpty(Login_Data.IMEI) ? Login_Data.Profile_ID : Login_Data.IMEI;
                    if (!string.IsNullOrEmpty(device) && (Login_Data.Application_ID == null || Login_Data.Application_ID == _data.Database))
                    {
                        user = _data.Users.FirstOrDefault(u => u.ProfileId == Login_Data.Profile_ID)?.Name ?? "device:" + device;
                    }
                    break;
            }
            if (user == null)
            {
                return new System_Login_Response { Logged_In = false, Error_Data = "Wrong user name or password." };
            }
            var key = Guid.NewGuid().ToByteArray();
            lock (_lock)
            {
                _sessions[Convert.ToBase64String(key)] = user;
            }
            return new System_Login_Response
            {
                Logged_In = true,
                SecurityID_KEY = key,
                SecurityID = new Dictionary<int, byte[]> { { 1, key } },
                Default_Agency_ID = _data.Agencies.First(a => a.Home).Id,
                Default_Search_Radius_in_Meters = _data.SearchRadiusMeters,
                Collect_User_Position_In_Seconds = 15,
                Set_User_Position_In_Seconds = 60,
                Reference_URL = _data.Users.FirstOrDefault(u => u.Name == user)?.FullName
            };
        }

        public void M2_Set_User_Position_Compressed(byte[] SecurityID, User_Reported_Position Last_position, List<User_Reported_Position> Positions)
        {
            var user = UserOf(SecurityID);
            lock (_lock)
            {
                if (!this.Positions.TryGetValue(user, out var list))
                {
                    this.Positions[user] = list = new List<User_Reported_Position>();
                }
                list.AddRange((Positions ?? new List<User_Reported_Position>()).Where(p => p != null));
                if (Last_position != null)
                {
                    list.Add(Last_position);
                }
            }
        }

        static bool Same(Favorite_Item a, Favorite_Item b)
        {
            if (a.Item_Type != b.Item_Type)
            {
                return false;
            }
            if (a.Route_Stop != null && b.Route_Stop != null)
            {
                return a.Route_Stop.Agency_ID == b.Route_Stop.Agency_ID && a.Route_Stop.Internal_Route_ID == b.Route_Stop.Internal_Route_ID
                    && a.Route_Stop.Internal_Stop_ID == b.Route_Stop.Internal_Stop_ID;
            }
            return a.Trip?.Origin?.Name == b.Trip?.Origin?.Name && a.Trip?.Destination?.Name == b.Trip?.Destination?.Name;
        }

        List<Favorite_Item> FavoritesOf(string user)
        {
            if (!Favorites.TryGetValue(user, out var list))
            {
                Favorites[user] = list = new List<Favorite_Item>();
            }
            return list;
        }

        public bool M_Add_User_Favorites(byte[] SecurityID, Favorite_Item Favorite)
        {
            var user = UserOf(SecurityID);
            lock (_lock)
            {
                var list = FavoritesOf(user);
                if (Favorite == null || list.Any(f => Same(f, Favorite)))
                {
                    return false;
                }
                list.Add(Favorite);
                return true;
            }
        }

        public bool M_Remove_User_Favorites(byte[] SecurityID, Favorite_Item Favorite)
        {
            var user = UserOf(SecurityID);
            lock (_lock)
            {
                return Favorite != null && FavoritesOf(user).RemoveAll(f => Same(f, Favorite)) > 0;
            }
        }

        public List<Msg_Ticker> Get_All_Tickers(byte[] SecurityID)
        {
            UserOf(SecurityID);
            return _data.Tickers.Select(t => new Msg_Ticker { Ticker_ID = t.Id, Ticker_Text = t.Text, Ticker_Color = t.Color, Ticker_Type = t.Type, Ticker_Url = t.Url }).ToList();
        }

        IEnumerable<(ItemData Item, double Distance)> ItemsNear(double lat, double lon)
        {
            return _data.GeneralItems.Select(i => (i, TransitData.Distance(lat, lon, i.Lat, i.Lon)))
                .Where(x => x.Item2 <= _data.SearchRadiusMeters).OrderBy(x => x.Item2);
        }

        public List<UserItem> Get_General_Items(byte[] SecurityID, UserPosition Position)
        {
            UserOf(SecurityID);
            return ItemsNear(Position.Lat, Position.Lon).Select(x => new UserItem
            {
                Item_ID = x.Item.Id, Name = x.Item.Name, Description = x.Item.Description, Info = x.Item.Info,
                Item_Type = (UserItem.Item_Types)x.Item.Type, Internal_Agency_ID = _data.Agencies.First(a => a.Home).Id,
                Distance_From_Me = (int)Math.Round(x.Distance), Position = new UserPosition { Lat = x.Item.Lat, Lon = x.Item.Lon }
            }).ToList();
        }

        /// <summary>
        /// Lines with a stop within the search radius, nearest first, each with those stops and
        /// their next departures.
        /// </summary>
        public List<Public_Transport_Near_By_Route> Get_Routes_Around_Compressed(byte[] SecurityID, UserPosition Position)
        {
            var user = UserOf(SecurityID);
            return RoutesFor(user, Position, (line, pattern, stop, distance) => distance <= _data.SearchRadiusMeters, true);
        }

        /// <summary>
        /// The lines of the user's favourite stops, with the distance of each from the position
        /// and their scheduled departures only.
        /// </summary>
        public List<Public_Transport_Near_By_Route> Get_Routes_Around_Compressed_No_Siri(byte[] SecurityID, UserPosition Position)
        {
            var user = UserOf(SecurityID);
            return RoutesFor(user, Position, (line, pattern, stop, distance) => IsFavorite(user, line, stop), false);
        }

        bool IsFavorite(string user, LineData line, StopData stop)
        {
            lock (_lock)
            {
                return FavoritesOf(user).Any(f => f.Route_Stop != null && f.Route_Stop.Internal_Route_ID == line.Id && f.Route_Stop.Internal_Stop_ID == stop.InternalId);
            }
        }

        List<Public_Transport_Near_By_Route> RoutesFor(string user, UserPosition position, Func<LineData, PatternData, StopData, double, bool> keep, bool realTime)
        {
            var now = DateTime.Now;
            var routes = new List<(Public_Transport_Near_By_Route Route, double Nearest)>();
            foreach (var line in _data.Lines)
            {
                var stops = new List<Near_By_Route_Stop>();
                foreach (var pattern in line.Patterns)
                {
                    for (int i = 0; i < pattern.Stops.Count; i++)
                    {
                        var stop = _data.Stop(pattern.Stops[i]);
                        var distance = TransitData.Distance(position.Lat, position.Lon, stop.Lat, stop.Lon);
                        if (!keep(line, pattern, stop, distance))
                        {
                            continue;
                        }
                        var times = pattern.Next(i, now, 3);
                        stops.Add(new Near_By_Route_Stop
                        {
                            Stop_ID = stop.Id, Internal_Stop_ID = stop.InternalId, Stop_Code = stop.Code, Name = stop.Name,
                            Position = new UserPosition { Lat = stop.Lat, Lon = stop.Lon }, Stop_Sequence = i + 1,
                            Distance_From_Me = Math.Round(distance), Shape_ID = pattern.ShapeId, IS_Favorite = IsFavorite(user, line, stop),
                            Annoucments = new List<string>(),
                            Stop_Timig = new List<Stop_Timing_Data>
                            {
                                new Stop_Timing_Data
                                {
                                    Headsign = pattern.Sign,
                                    Timing = times.Select(t => new Stop_Timing_Data.Route_Stop_Arrival_Item
                                    {
                                        Schdule_Time = t, Real_Time = realTime ? t : default(DateTime),
                                        Real_Time_Next_Arrival_Countdown = realTime ? ((int)Math.Ceiling((t - now).TotalMinutes)).ToString() : null,
                                        Trip_ID = pattern.ShapeId + "-" + t.ToString("yyyyMMddHHmm")
                                    }).ToList()
                                }
                            }
                        });
                    }
                }
                if (stops.Count == 0)
                {
                    continue;
                }
                var route = new Public_Transport_Near_By_Route { Stops_Arround = stops.OrderBy(s => s.Distance_From_Me).ToList() };
                Fill(route, line, now);
                routes.Add((route, stops.Min(s => s.Distance_From_Me)));
            }
            return routes.OrderBy(r => r.Nearest).Select(r => r.Route).ToList();
        }

        static void Fill(UserRoute route, LineData line, DateTime day)
        {
            var main = line.Patterns.First(p => p.Base);
            var times = main.Times(0, day).ToList();
            route.Agency_ID = line.AgencyId;
            route.Agency_Route_ID = line.Id.ToString();
            route.Internal_Route_ID = line.Id;
            route.Line = line.Line;
            route.Descriptition = line.Name;
            route.Sign = main.Sign;
            route.Direction = main.ShapeId;
            route.Route_Color = line.Color;
            route.Route_Text_Color = line.TextColor;
            route.Route_Type = (UserRoute.Ravaliable_Route_Types)line.Type;
            route.First_Exit = times.FirstOrDefault();
            route.Last_Exit = times.LastOrDefault();
        }

        public List<Agency> Get_Agencies()
        {
            return _data.Agencies.Select(a => new Agency
            {
                ID = a.Id, Agency_Name = a.Name, Agency_Phone = a.Phone, Agency_Info_URL = a.InfoUrl, Logo_Icon_URL = a.LogoUrl, Is_Home_Agency = a.Home
            }).ToList();
        }
        #endregion

        #region Transport service
        static TransportRoute Route(LineData line)
        {
            return Fill(new TransportRoute(), line);
        }

        static T Fill<T>(T route, LineData line) where T : TransportRoute
        {
            var main = line.Patterns.First(p => p.Base);
            route.Agency_ID = line.AgencyId;
            route.Agency_Route_ID = line.Id.ToString();
            route.Internal_Route_ID = line.Id;
            route.Line = line.Line;
            route.Descriptition = line.Name;
            route.Sign = main.Sign;
            route.Direction = main.ShapeId;
            route.Route_Color = line.Color;
            route.Route_Text_Color = line.TextColor;
            route.Route_Type = (TransportRoute.Ravaliable_Route_Types)line.Type;
            return route;
        }

        LineData LineOf(TransportRoute route)
        {
            var line = route == null ? null : _data.Line(route.Internal_Route_ID);
            if (line == null)
            {
                throw new FaultException("Unknown route.");
            }
            return line;
        }

        List<Route_Path_Point> Path(PatternData pattern)
        {
            return pattern.Stops.Select((id, i) => new Route_Path_Point { Lat = _data.Stop(id).Lat, Lon = _data.Stop(id).Lon, Point_Sequence = i + 1 }).ToList();
        }

        /// <summary>
        /// The pattern's stops in order, with the distance run from the first; with a date, each
        /// carries its times of that day from the given moment on.
        /// </summary>
        List<T> Stops<T>(PatternData pattern, DateTime? from) where T : TransportStop, new()
        {
            var stops = new List<T>();
            double run = 0;
            for (int i = 0; i < pattern.Stops.Count; i++)
            {
                var stop = _data.Stop(pattern.Stops[i]);
                if (i > 0)
                {
                    var previous = _data.Stop(pattern.Stops[i - 1]);
                    run += TransitData.Distance(previous.Lat, previous.Lon, stop.Lat, stop.Lon);
                }
                var item = new T
                {
                    Stop_ID = stop.Id, Internal_Stop_ID = stop.InternalId, Stop_Code = stop.Code, Name = stop.Name,
                    Position = new TransportPosition { Lat = stop.Lat, Lon = stop.Lon }, Stop_Sequence = i + 1, Distance_From_Start = Math.Round(run)
                };
                if (from.HasValue && item is Route_Pattern_Details.Route_Pattern_Stop timed)
                {
                    timed.Schedule_Time = pattern.Times(i, from.Value.Date).Where(t => t >= from.Value).ToList();
                }
                stops.Add(item);
            }
            return stops;
        }

        public byte[] M_Get_Full_Flat_Routes_List_Compressed(byte[] SecurityID, DateTime For_Date, bool Full_Info)
        {
            var user = UserOf(SecurityID);
            var items = new List<Pattern_Flat_Item>();
            foreach (var line in _data.Lines)
            {
                bool favorite;
                lock (_lock)
                {
                    favorite = FavoritesOf(user).Any(f => f.Route_Stop != null && f.Route_Stop.Internal_Route_ID == line.Id);
                }
                items.AddRange(line.Patterns.Where(p => p.RunsOn(For_Date)).Select(p => new Pattern_Flat_Item
                {
                    Route_Info = Route(line), Shape_ID = p.ShapeId, Sign = p.Sign, Is_Base = p.Base, Have_Favorites = favorite,
                    Path = Path(p), Stops = Stops<Route_Pattern_Details.Route_Pattern_Stop>(p, Full_Info ? For_Date.Date : (DateTime?)null)
                }));
            }
            return CompressedData.Pack(items);
        }

        public byte[] M_Get_Map_Items_for_Route_Compressed(byte[] SecurityID, TransportRoute Route, TransportPosition Position)
        {
            UserOf(SecurityID);
            var line = LineOf(Route);
            return CompressedData.Pack(ItemsNear(Position.Lat, Position.Lon).Select(x => new TransportItem
            {
                Item_ID = x.Item.Id, Name = x.Item.Name, Description = x.Item.Description, Info = x.Item.Info,
                Item_Type = (TransportItem.Item_Types)x.Item.Type, Internal_Agency_ID = line.AgencyId,
                Distance_From_Me = (int)Math.Round(x.Distance), Position = new TransportPosition { Lat = x.Item.Lat, Lon = x.Item.Lon },
                Route = Route
            }).ToList());
        }

        public byte[] M_Get_Public_Transport_Route_Details_Compressed(byte[] SecurityID, TransportRoute Route, string Shape_ID)
        {
            UserOf(SecurityID);
            var line = LineOf(Route);
            var info = Fill(new Public_Transport_Route_Extended_Info(), line);
            info.Route_Info = line.Patterns.Where(p => string.IsNullOrEmpty(Shape_ID) || p.ShapeId == Shape_ID).Select(p => new Route_Details
            {
                Is_Main = p.Base, Shape_ID = p.ShapeId, Sign = p.Sign, Path = Path(p), Stops = Stops<TransportStop>(p, null)
            }).ToList();
            return CompressedData.Pack(info);
        }

        public byte[] M_Get_Public_Transport_Route_Schedule_Compressed(byte[] SecurityID, TransportRoute Route, DateTime After_Date)
        {
            UserOf(SecurityID);
            var line = LineOf(Route);
            return CompressedData.Pack(line.Patterns.Where(p => p.RunsOn(After_Date)).Select(p => new Route_Pattern_Details
            {
                Is_Base = p.Base, Shape_ID = p.ShapeId, Sign = p.Sign, Path = Path(p), Stops = Stops<Route_Pattern_Details.Route_Pattern_Stop>(p, After_Date)
            }).ToList());
        }

        public byte[] M_Get_Questions_compressed(byte[] SecurityID)
        {
            UserOf(SecurityID);
            return CompressedData.Pack(_data.Questionnaires.OrderBy(q => q.Order).Select(q => new Questionnaire
            {
                Questionnaire_ID = q.Id, Order_ID = q.Order, Questionnaire_Name = q.Name, Questionnaire_Description = q.Description,
                Questionnaire_Type = (Questionnaire.Questionnaire_Types)q.Type, Icon_URL = q.Icon,
                Questionnaire_Items = q.Items.Select(i => new User_Feedback_Item
                {
                    Item_ID = i.Id, Parent_Item_ID = q.Id, Feedback_Item_Type = (User_Feedback_Item.Feedback_Type)i.Type, Item_Description = i.Text,
                    Is_Mandatory = i.Mandatory, Max_Selections = i.Max,
                    Selection_Options = (i.Options ?? new List<string>()).Select((o, n) => new User_Feedback_Item.Selection_Item { Order_ID = n, Text_Data = o }).ToList()
                }).ToList()
            }).ToList());
        }

        static bool Answered(User_Feedback_Item item)
        {
            return (item.Int_Values != null && item.Int_Values.Count > 0) || !string.IsNullOrWhiteSpace(item.Text_Value);
        }

        /// <summary>
        /// Stores the answers when each names a known question and every mandatory question of
        /// its questionnaire is answered; otherwise stores nothing. A response with comments is the
        /// feedback pop-up's: its items name categories of the pop-up's list instead.
        /// </summary>
        public bool M_Set_Questions_Answers(byte[] SecurityID, List<Questionnaire_Response> Reported)
        {
            UserOf(SecurityID);
            foreach (var response in Reported ?? new List<Questionnaire_Response>())
            {
                var items = response.Items ?? new List<User_Feedback_Item>();
                if (response.Comments != null)
                {
                    if (items.Count == 0 || items.Any(a => a.Item_ID < 1 || a.Item_ID > FeedbackCategories))
                    {
                        return false;
                    }
                    continue;
                }
                var questions = _data.Questionnaires.SelectMany(q => q.Items.Select(i => (q, i))).ToList();
                if (items.Count == 0 || items.Any(a => !questions.Any(x => x.i.Id == a.Item_ID)))
                {
                    return false;
                }
                var asked = questions.Where(x => items.Any(a => a.Item_ID == x.i.Id)).Select(x => x.q).Distinct();
                if (asked.SelectMany(q => q.Items).Any(i => i.Mandatory && !items.Any(a => a.Item_ID == i.Id && Answered(a))))
                {
                    return false;
                }
            }
            lock (_lock)
            {
                Answers.AddRange(Reported);
            }
            return true;
        }
        #endregion
    }
}
