using System;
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
    /// The timetables' lines and the searches that reach them, through the view model built as the
    /// navigation builds it, over the real services and the transit server stand-in.
    /// </summary>
    public class ScheduleViewModelsTests : IClassFixture<BusinessFixture>
    {
        readonly BusinessFixture _fixture;

        public ScheduleViewModelsTests(BusinessFixture fixture)
        {
            _fixture = fixture;
            // The fixture is shared by the whole class, so each test resets it before running.
            _fixture.Reset();
            Mvx.IoCProvider.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService(null, null));
        }

        static async Task Until(Func<bool> done)
        {
            // Polls up to 100 times at 100 ms, about ten seconds, then asserts the condition once
            // more.
            for (int i = 0; i < 100 && !done(); i++)
            {
                await Task.Delay(100);
            }
            Assert.True(done());
        }

        [Fact]
        public async Task OnlyASearchForTheTimetablesOrForEveryScreenNarrowsTheLines()
        {
            var schedule = Mvx.IoCProvider.IoCConstruct<ScheduleViewModel>();
            schedule.ViewAppeared();
            // When AllItems is null, the comparison is false, so the wait goes on until lines are
            // loaded.
            await Until(() => !schedule.IsLoading && schedule.AllItems?.Count > 0);
            var favorites = _fixture.Resolve<IFavoriteService>();

            favorites.SetFilter("no such line", FilterOrigin.Schedule);
            Assert.Empty(schedule.FilteredItems);
            // A filter set for the planner leaves the timetables' narrowed list as it was, still
            // empty.
            favorites.SetFilter("", FilterOrigin.Planner);
            Assert.Empty(schedule.FilteredItems);
            favorites.SetFilter("");
            Assert.Equal(schedule.AllItems, schedule.FilteredItems);
        }

        [Fact]
        public async Task LineDetailNamesEachHourOfItsFirstStopOnce()
        {
            var detail = Mvx.IoCProvider.IoCConstruct<ScheduleDetailViewModel>();

            await detail.Init(12, 1);

            // Line 12 leaves Harbour every quarter of an hour from 06:00 to 23:00.
            Assert.Equal(Enumerable.Range(6, 18).Select(h => h.ToString("00")), detail.Stops[0].LstStopHours.Select(h => h.Hour));
        }
    }
}
