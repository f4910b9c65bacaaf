/*
 * Builds the setting the business tests run in: the server from TransitServerFixture plus an
 * MvvmCross IoC. Device services are played by DeviceDouble and MapDouble, and every creatable
 * class ending in Service in UserService's assembly is registered as a lazy singleton under its
 * interfaces. Reset rebuilds the IoC but keeps the same Device and Map objects. Files written in
 * the personal folder and the map position therefore survive a reset. MessagesDouble records the
 * message argument of every interface call routed through it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.IoC;
using Renbevio.Business.BP;
using Renbevio.Business.Services;
using Renbevio.Business.Services.LocationService;
using Renbevio.Client.User;
using Renbevio.Common;
using Renbevio.Common.Infrastructure;
using TripPlanner;

namespace Renbevio.Tests
{
    /// <summary>
    /// The transit server stand-in, and a fresh IoC holding the 004 services registered the way the
    /// App registers them (every *Service class of 004 as a lazy singleton under its interfaces),
    /// with the device's services that iOS would give played by the doubles below.
    /// </summary>
    public class BusinessFixture : TransitServerFixture
    {
        public DeviceDouble Device { get; } = new DeviceDouble();
        public MapDouble Map { get; } = new MapDouble();

        /// <summary>
        /// The server starts first, then the IoC is built, so both are ready before the first test.
        /// </summary>
        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            Reset();
        }

        /// <summary>
        /// A new IoC, as a new start of the program would have.
        /// </summary>
        public void Reset()
        {
            // The device and map objects are registered before the scanned services. Being lazy
            // singletons, those services are built only when first resolved, after every
            // registration.
            Mvx.IoCProvider = null;
            Mvx.IoCProvider.RegisterSingleton<IEnvironmentService>(Device);
            Mvx.IoCProvider.RegisterSingleton<IFileManager>(Device);
            Mvx.IoCProvider.RegisterSingleton<IMapService>(Map);
            // CreatableTypes scans the assembly holding UserService for concrete types whose names
            // end in Service, and registers each under every interface it implements.
            typeof(UserService).Assembly.CreatableTypes().EndingWith("Service").AsInterfaces().RegisterAsLazySingleton();
        }

        public T Resolve<T>() where T : class
        {
            return Mvx.IoCProvider.Resolve<T>();
        }
    }

    /// <summary>
    /// The device: its id and version, and a personal folder of its own.
    /// </summary>
    public class DeviceDouble : IEnvironmentService, IFileManager
    {
        /// <summary>
        /// A new id for each DeviceDouble, so no two instances share a device identity.
        /// </summary>
        public string Imei = "device-" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// Each DeviceDouble gets its own folder under the temp path, created at once and not
        /// deleted here.
        /// </summary>
        public string PersonalFolder { get; } = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "renbevio-tests", Guid.NewGuid().ToString("N"))).FullName;
        public Platform Platform => Platform.iOS;

        public string GetIMEI() => Imei;
        public string GetVersion() => "1.0";
        public bool HasNetwork() => true;

        public bool FileExists(string path) => File.Exists(path);
        public bool DirectoryExists(string path) => Directory.Exists(path);
        public string Combine(params string[] paths) => Path.Combine(paths);
        public Task<string> Read(string path) => File.ReadAllTextAsync(path);
        public Stream OpenRead(string path) => File.OpenRead(path);
        public Task Write(string path, string content) => File.WriteAllTextAsync(path, content);
        /// <summary>
        /// Copies the stream from its current position into a file that is created new or
        /// truncated.
        /// </summary>
        public async Task Write(string path, Stream content)
        {
            using (var file = File.Create(path))
            {
                await content.CopyToAsync(file);
            }
        }
        /// <summary>
        /// Directory.Delete throws if the folder is missing; otherwise the task returned is already
        /// completed.
        /// </summary>
        public Task DeleteFolder(string path, bool recursive = true)
        {
            Directory.Delete(path, recursive);
            return Task.CompletedTask;
        }
        public Task DeleteFile(string path)
        {
            File.Delete(path);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The map: its centre and the rider's position, set by the test; the rest records nothing.
    /// </summary>
    public class MapDouble : IMapService
    {
        /// <summary>
        /// Starts at the same coordinates as the market used in the around-services tests.
        /// </summary>
        public General_Position Center = new General_Position { Lat = 46.2030, Lon = 6.1450 };
        public User_Reported_Position User;

        public event EventHandler<FilterEventArgs> EventFilterChanged;
        public event EventHandler MapMoved;

        /// <summary>
        /// Move changes only the centre and raises MapMoved; the rider's position stays as set.
        /// </summary>
        public void Move(double lat, double lon)
        {
            Center = new General_Position { Lat = lat, Lon = lon };
            MapMoved?.Invoke(this, EventArgs.Empty);
        }

        public General_Position GetMapCenterPos() => Center;
        public User_Reported_Position GetUserPos() => User;
        public List<User_Reported_Position> GetCollectedPos() => new List<User_Reported_Position>();
        public void SetMapView(object mapView) { }
        public void CleanCollectedPositions() { }
        public void SetMapToCurrentLocation() { }
        public void SetBusValues(List<Near_By_Route_Stop> lstPos) { }
        public void SetMovingBusesValues(List<Renbevio.Client.Transport.General_Arround_Object> lstBuses) { }
        public void SetGeneralValues(List<General_Arround_Object> lstGeneral) { }
        public Task<bool> SetPath(List<Position> pos, List<Route_Stop> stopPos = null, IList<Legs> Legs = null, int? color = null, string shapeId = "") => Task.FromResult(true);
        public void ClearRoute(string shapeId = "") { }
        public bool IsRouteDrawn(string id) => false;
        public Task<bool> RefreshMovingBuses() => Task.FromResult(true);
        public Task<bool> RefreshStopIcons() => Task.FromResult(true);
        public Task<bool> RefreshGeneralIcons() => Task.FromResult(true);
        /// <summary>
        /// Raises EventFilterChanged with the filter and origin Map; nothing else changes.
        /// </summary>
        public void SetFilter(string filter) => EventFilterChanged?.Invoke(this, new FilterEventArgs(filter, FilterOrigin.Map));
        public void OverlayMaker(string title, bool withZoom) { }
        public Task<bool> OverlayPath(List<Position> pos, int color) => Task.FromResult(true);
        public void CenterToObject(XYComponent pos) { }
        public List<string> GetStopMarkerIds() => new List<string>();
    }

    /// <summary>
    /// The device's message boxes: the message of each one shown.
    /// </summary>
    public class MessagesDouble : DispatchProxy
    {
        public List<string> Shown { get; } = new List<string>();

        /// <summary>
        /// Keeps the second argument of every call as a string, so it fits only methods whose
        /// second parameter is the message. Task-returning calls get a completed task, and every
        /// other call gets null.
        /// </summary>
        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            Shown.Add((string)args[1]);
            return targetMethod.ReturnType == typeof(Task) ? Task.CompletedTask : null;
        }
    }
}
