using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Renbevio.Client.Configuration;
using Renbevio.Common.Extensions;
using Renbevio.Common.Google;
using Renbevio.Common.Utils;
using TripPlanner;
using Xunit;

namespace Renbevio.Tests
{
    /// <summary>
    /// Rules of 002, 005 and 006 that the jobs rest on.
    /// </summary>
    public class CommonTests
    {
        class ReplyHandler : HttpMessageHandler
        {
            readonly HttpStatusCode _status;
            readonly string _body;
            public HttpRequestMessage Request;

            public ReplyHandler(HttpStatusCode status, string body)
            {
                _status = status;
                _body = body;
            }

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Request = request;
                return Task.FromResult(new HttpResponseMessage(_status) { Content = new StringContent(_body), ReasonPhrase = _status.ToString() });
            }
        }

        [Fact]
        public async Task PostingJsonThrowsWithStatusAndBodyWhenRefused()
        {
            var handler = new ReplyHandler(HttpStatusCode.BadRequest, "bad date");
            var client = new HttpClient(handler) { BaseAddress = new Uri("http://127.0.0.1/") };

            var error = await Assert.ThrowsAsync<HttpRequestException>(() => client.PostAsJsonAsync("plan", new { date = "x" }));

            Assert.Equal("400 BadRequest: bad date", error.Message);
            Assert.Equal("application/json", handler.Request.Content.Headers.ContentType.MediaType);
        }

        [Fact]
        public async Task GettingReturnsAFailedStatusWithoutThrowing()
        {
            var client = new HttpClient(new ReplyHandler(HttpStatusCode.NotFound, "none")) { BaseAddress = new Uri("http://127.0.0.1/") };

            var response = await client.GetAsync("settings");

            Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
        }

        [Fact]
        public async Task PlacesReplyIsReadIntoTheModelsThroughTheUnderscoreResolver()
        {
            var json = "{\"status\":\"OK\",\"predictions\":[{\"description\":\"Central Station\",\"place_id\":\"p1\",\"types\":[\"bus_station\"]}]}";
            var client = new HttpClient(new ReplyHandler(HttpStatusCode.OK, json)) { BaseAddress = new Uri("http://127.0.0.1/") };
            var settings = new JsonSerializerSettings { ContractResolver = new UnderscoreMappingResolver() };

            var result = await client.GetAsync("autocomplete").ReadContentAsJsonAsync<PlaceAutocompleteResult>(settings);

            Assert.Equal(ResultStatus.OK, result.Status);
            IPlaceId place = result.Predictions[0];
            Assert.Equal("p1", place.PlaceId);
            Assert.Equal("Central Station", place.Description);
            Assert.Equal(PlaceType.bus_station, result.Predictions[0].Types[0]);
        }

        [Fact]
        public void PlannerReplyKeepsPlanAndErrorApart()
        {
            var planned = JsonConvert.DeserializeObject<TripPlannerResponse>(
                "{\"planField\":{\"itinerariesField\":[{\"durationField\":900,\"legsField\":[{\"modeField\":\"BUS\",\"routeField\":\"12\"}]}]}}");
            var failed = JsonConvert.DeserializeObject<TripPlannerResponse>(
                "{\"errorField\":{\"idField\":404,\"noPathField\":true}}");

            Assert.Null(planned.error);
            Assert.Equal(900, planned.plan.itineraries[0].duration);
            Assert.Equal("12", planned.plan.itineraries[0].legs[0].route);
            Assert.Null(failed.plan);
            Assert.True(failed.error.noPath);
        }

        [Fact]
        public void ServerSettingMovesTheAgencyListAddressToThisMachine()
        {
            const string resource = "Renbevio.Client.Standard.Configuration.AgencyList.json";
            var previous = Environment.GetEnvironmentVariable(ProviderConfiguration.SERVER_SETTING);
            try
            {
                Environment.SetEnvironmentVariable(ProviderConfiguration.SERVER_SETTING, "http://127.0.0.1:5999");
                var url = new Uri(ProviderConfiguration.GetFullURL(resource, "kotol"));

                Assert.Equal("127.0.0.1", url.Host);
                Assert.Equal(5999, url.Port);
                Assert.Throws<ArgumentException>(() => ProviderConfiguration.GetFullURL(resource, "unknown"));
            }
            finally
            {
                Environment.SetEnvironmentVariable(ProviderConfiguration.SERVER_SETTING, previous);
            }
        }
    }
}
