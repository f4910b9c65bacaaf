using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Navigation;
using Renbevio.Business.Services;
using Renbevio.Common;
using Renbevio.Presentation.ViewModels;
using Xunit;

namespace Renbevio.Tests
{
    /// <summary>
    /// The timetables: the lines, a search among them, one line's patterns and stops, and the hours
    /// at one stop for a chosen day, through the view models built as the navigation builds them,
    /// over the real services and the transit server stand-in.
    /// </summary>
    public class ScheduleViewModelsTests : IClassFixture<BusinessFixture>
    {
        static readonly string[] LineTwelveStops = { "Harbour", "Central Station", "Market Square", "City Hall", "Hill Park" };

        readonly BusinessFixture _fixture;

        public ScheduleViewModelsTests(BusinessFixture fixture)
        {
            _fixture = fixture;
            _fixture.Reset();
            Mvx.IoCProvider.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService(null, null));
        }

        static async Task Until(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                await Task.Delay(100);
            }
            Assert.True(done());
        }

        /// <summary>
        /// The first such day from today on.
        /// </summary>
        static DateTime Next(DayOfWeek day)
        {
            return DateTime.Today.AddDays(((int)day - (int)DateTime.Today.DayOfWeek + 7) % 7);
        }

        /// <summary>
        /// The lines the stand-in runs today, by line: 12 every day, 7 from Monday to Saturday, T3
        /// from Monday to Friday.
        /// </summary>
        static string[] LinesOfToday()
        {
            var day = DateTime.Today.DayOfWeek;
            var lines = new List<string> { "12 Harbour - Hill Park" };
            if (day != DayOfWeek.Sunday)
                lines.Add("7 Lakeside - Hospital");
            if (day != DayOfWeek.Saturday && day != DayOfWeek.Sunday)
                lines.Add("T3 University - Market Tram");
            return lines.ToArray();
        }

        /// <summary>
        /// The timetables as shown: its lines listed.
        /// </summary>
        static async Task<ScheduleViewModel> ShowSchedule()
        {
            var schedule = Mvx.IoCProvider.IoCConstruct<ScheduleViewModel>();
            schedule.ViewAppeared();
            await Until(() => !schedule.IsLoading && schedule.AllItems != null);
            return schedule;
        }

        [Fact]
        public async Task TheLinesRunningTodayAreListedEachWithItsTimetableOfToday()
        {
            var schedule = await ShowSchedule();

            Assert.Equal(LinesOfToday(), schedule.AllItems.Select(i => i.Title));
            Assert.Equal(LinesOfToday(), schedule.FilteredItems.Select(i => i.Title));
            var line = schedule.AllItems[0];
            await Until(() => line.ScheduleLoaded);
            Assert.Equal(("Harbour", "Hill Park"), (line.StopName, line.Destination));
            Assert.Equal(DateTime.Today.AddHours(6), line.ScheduleList.Keys.First());
            Assert.Equal(new[] { "00", "15", "30", "45" }, line.ScheduleList.Values.First().Select(t => t.ToString("mm")));
        }

        [Fact]
        public async Task TheSearchTypedForTheTimetablesNarrowsTheLines()
        {
            var schedule = await ShowSchedule();
            var favorites = _fixture.Resolve<IFavoriteService>();

            favorites.SetFilter("PARK", FilterOrigin.Schedule);
            Assert.Equal(new[] { "12 Harbour - Hill Park" }, schedule.FilteredItems.Select(i => i.Title));
            favorites.SetFilter("", FilterOrigin.Planner);
            Assert.Equal(new[] { "12 Harbour - Hill Park" }, schedule.FilteredItems.Select(i => i.Title));
            favorites.SetFilter("");
            Assert.Equal(LinesOfToday(), schedule.FilteredItems.Select(i => i.Title));
        }

        [Fact]
        public async Task ALineShowsItsPatternsAndTheStopsOfTheOneChosenInOrder()
        {
            var detail = Mvx.IoCProvider.IoCConstruct<ScheduleDetailViewModel>();

            await detail.Init(12, 1);

            Assert.Equal(new[] { "Hill Park", "Harbour" }, detail.Patterns.Select(p => p.Model.Sign));
            Assert.True(detail.ShowPatterns);
            Assert.Equal(new[] { true, false }, detail.Patterns.Select(p => p.IsSelected));
            Assert.Equal(LineTwelveStops, detail.Stops.Select(s => s.Name));
            Assert.Equal("Harbour\nHill Park", detail.FirstStop);
            detail.SelectPatternCommand.Execute(detail.Patterns[1]);
            Assert.Equal(new[] { false, true }, detail.Patterns.Select(p => p.IsSelected));
            Assert.Equal(Enumerable.Reverse(LineTwelveStops), detail.Stops.Select(s => s.Name));
        }

        [Fact]
        public async Task TheHoursAtOneStopAreThoseOfTheDayChosen()
        {
            var schedule = await ShowSchedule();
            var line = schedule.AllItems.Single(i => i.Id == 12);
            await Until(() => line.ScheduleLoaded);
            var monday = Next(DayOfWeek.Monday);

            line.DicStops["Market Square"]();
            line.DateSchedule = monday;
            await Until(() => line.ScheduleLoaded);

            Assert.Equal("Market Square", line.StopName);
            Assert.Equal(Enumerable.Range(6, 18).Select(h => monday.AddHours(h)), line.ScheduleList.Keys);
            Assert.All(line.ScheduleList.Values.Take(17), times => Assert.Equal(new[] { "06", "21", "36", "51" }, times.Select(t => t.ToString("mm"))));
            Assert.Equal(new[] { monday.AddHours(23).AddMinutes(6) }, line.ScheduleList.Values.Last());
            Assert.Equal("06:00", line.LstStopHours[0].Hour);
            Assert.Equal(new[] { "06", "21", "36", "51" }, line.LstStopHours[0].Hours);

            var detail = Mvx.IoCProvider.IoCConstruct<ScheduleDetailViewModel>();
            await detail.Init(12, 1, monday);
            var stop = detail.Stops[2];
            Assert.Empty(stop.LstStopHours);
            detail.ShowStopCommand.Execute(stop);
            Assert.Equal(18, stop.LstStopHours.Count);
            Assert.Equal("06", stop.LstStopHours[0].Hour);
            Assert.Equal(new[] { "06", "21", "36", "51" }, stop.LstStopHours[0].Hours);
        }

        [Fact]
        public async Task LineSevenRunsNoServiceOnASunday()
        {
            var sunday = Next(DayOfWeek.Sunday);
            var detail = Mvx.IoCProvider.IoCConstruct<ScheduleDetailViewModel>();

            await detail.Init(7, 1, sunday);

            Assert.False(detail.HasPatterns);
            Assert.Empty(detail.Patterns);
            Assert.Empty(detail.Stops);
            await detail.Init(7, 1, sunday.AddDays(1));
            Assert.True(detail.HasPatterns);
            Assert.Equal(new[] { "Lakeside", "Central Station", "University", "Hospital" }, detail.Stops.Select(s => s.Name));

            // Its card is listed on the days it runs; there, Sunday's timetable has no hours.
            var schedule = await ShowSchedule();
            var line = schedule.AllItems.SingleOrDefault(i => i.Id == 7);
            Assert.Equal(DateTime.Today.DayOfWeek != DayOfWeek.Sunday, line != null);
            if (line != null)
            {
                await Until(() => line.ScheduleLoaded);
                line.DateSchedule = sunday;
                await Until(() => line.ScheduleLoaded);
                Assert.Equal("AUCUN HORRAIRE DISPONIBLE", line.Destination);
                Assert.False(line.PatternLoaded);
                Assert.Empty(line.LstStops);
                Assert.Empty(line.ScheduleList);
                Assert.Empty(Assert.Single(line.LstStopHours).Hours);
            }
        }
    }
}
