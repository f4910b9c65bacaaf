// Stand-in for the transit back end: one small ASP.NET program on 127.0.0.1 serving the two
// GarlaTor SOAP services (SoapCore) at the address of the app's agency list, and the plain
// HTTP endpoints the app calls.
using System;
using System.IO;
using System.Linq;
using System.ServiceModel.Channels;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using SoapCore;

namespace TransitServer
{
    public static class Program
    {
        /// <summary>
        /// Path of the SOAP services, as the app's AgencyList.json gives it.
        /// </summary>
        public const string ServicePath = "/GarlaTor_Services/Service.svc";

        public static void Main(string[] args)
        {
            var app = Build(args);
            app.StartAsync().GetAwaiter().GetResult();
            Console.WriteLine("transit server: " + BaseAddress(app));
            app.WaitForShutdownAsync().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Builds the server. Settings: --port N (or TRANSIT_SERVER_PORT; 0 picks a free port,
        /// default 5080) and --data FILE (default data.json beside the program).
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            string Arg(string name) => args.SkipWhile(a => a != name).Skip(1).FirstOrDefault();
            var port = Arg("--port") ?? Environment.GetEnvironmentVariable("TRANSIT_SERVER_PORT") ?? "5080";
            var dataFile = Arg("--data") ?? Path.Combine(AppContext.BaseDirectory, "data.json");

            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls("http://127.0.0.1:" + port);
            var data = TransitData.Load(dataFile);
            builder.Services.AddSingleton(data);
            builder.Services.AddSingleton<GarlaTorService>();
            builder.Services.AddSoapCore();

            var app = builder.Build();
            ((IApplicationBuilder)app).UseSoapEndpoint<GarlaTorService>(ServicePath, new SoapEncoderOptions { MessageVersion = MessageVersion.Soap11 }, SoapSerializer.DataContractSerializer);
            app.MapGet("/stats", (GarlaTorService service) => Results.Json(new
            {
                answers = service.Answers.Sum(r => r.Items?.Count ?? 0),
                responses = service.Answers.Count,
                feedback = service.Answers.Count(r => r.Comments != null),
                positions = service.Positions.Values.Sum(p => p.Count)
            }));
            HttpEndpoints.Map(app);
            return app;
        }

        /// <summary>
        /// The address the started server listens on, such as http://127.0.0.1:5080.
        /// </summary>
        public static string BaseAddress(WebApplication app)
        {
            return app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
        }
    }
}
