// Stand-in of the public web Nash calculator service, which can't be reached from here. It is no
// Nash solver: each range comes from one plain rule. A player who acts with a stack of B big
// blinds plays the best share min(1, k / B) of all hands (HoldemEvaluator.Range), with k = 8 for
// a push, 4 for a call and 2 for an over-call.
// Start: dotnet run --project stubs/WebCalculatorService -- PORT
// Use: http_proxy=http://127.0.0.1:PORT, so that WebCalculator's request comes here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace WebCalculatorService
{
    public static class Service
    {
        const string _path = "/net.holdemresources.web.nashcalculator/net_holdemresources_web_nashcalculator/nashcalc";

        public static int Main(string[] args)
        {
            if (args.Length != 1 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("usage: WebCalculatorService PORT");
                return 2;
            }
            Console.WriteLine($"Web calculator stand-in on http://127.0.0.1:{port}/");
            Create(port).Run();
            return 0;
        }

        /// <summary>The stand-in, listening on 127.0.0.1 at the port.</summary>
        public static WebApplication Create(int port)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            var app = builder.Build();
            app.Urls.Add($"http://127.0.0.1:{port}");
            // A request through a proxy names the service's absolute URL; its path lands here.
            app.MapPost(_path, async (HttpRequest request) =>
                Results.Text(Answer(await new StreamReader(request.Body).ReadToEndAsync()), "text/plain"));
            return app;
        }

        /// <summary>
        /// Reads the GWT-RPC call (payouts, stacks, then big blind, small blind and ante) and
        /// answers //OK with the payouts, the stacks and the ranges, or //EX with the reason.
        /// </summary>
        public static string Answer(string request)
        {
            List<float> payouts, stacks;
            float bigBlind;
            try
            {
                // The call's three float arrays follow the string table and the method's header.
                var tokens = request.Split('|');
                var i = 17;
                payouts = ReadArray(tokens, ref i);
                stacks = ReadArray(tokens, ref i);
                bigBlind = ReadArray(tokens, ref i)[0];
            }
            catch (Exception)
            {
                return Exception("The request could not be read.");
            }

            if (stacks.Count < 2 || stacks.Count > 10)
                return Exception("The calculator needs 2 to 10 stacks.");
            if (payouts.Count > stacks.Count)
                return Exception("More places are paid than there are players.");

            // GWT writes the payload backwards: each array's values reversed, then its length and
            // its type; floats keep a decimal point so that the lengths stand out as integers.
            var answer = new List<string>();
            foreach (var array in new[] { payouts, stacks })
            {
                answer.AddRange(Enumerable.Reverse(array).Select(f => f.ToString("0.0###", CultureInfo.InvariantCulture)));
                answer.Add(array.Count.ToString(CultureInfo.InvariantCulture));
                answer.Add("5");
            }
            AddRanges(answer, stacks, bigBlind, 0, 0, 0);
            answer.Add("[\"[F/2788430949\",\"[Z/1413617015\"]");
            answer.Add("0");
            answer.Add("7");
            return $"//OK[{string.Join(",", answer)}]";
        }

        static List<float> ReadArray(string[] tokens, ref int i)
        {
            var count = int.Parse(tokens[i], CultureInfo.InvariantCulture);
            var values = tokens.Skip(i + 1).Take(count).Select(t => float.Parse(t, CultureInfo.InvariantCulture)).ToList();
            if (values.Count != count)
                throw new FormatException("The array is shorter than its length.");
            i += count + 2; // the values and the next array's type
            return values;
        }

        /// <summary>
        /// The ranges in the linear order that RangeTree reads: each node's children before the
        /// node; pushes and calls by ascending seat, over-calls by descending seat.
        /// </summary>
        static void AddRanges(List<string> answer, List<float> stacks, float bigBlind, int player, int level, int firstSeat)
        {
            if (level < 3)
            {
                var seats = Enumerable.Range(firstSeat, Math.Max(0, stacks.Count - firstSeat - (level == 0 ? 1 : 0)));
                foreach (var seat in level == 2 ? seats.Reverse() : seats)
                    AddRanges(answer, stacks, bigBlind, seat, level + 1, seat + 1);
            }
            if (level == 0)
                return;

            var range = new HoldemEvaluator.Range(Math.Min(1f, new[] { 0, 8, 4, 2 }[level] / (stacks[player] / bigBlind)), stacks.Count);
            // Flag x + 13 * y stands for the cell [x, y]; 169 is the array's length, 6 its type.
            for (int y = 0; y < 13; y++)
                for (int x = 0; x < 13; x++)
                    answer.Add(range[x, y] ? "1" : "0");
            answer.Add("169");
            answer.Add("6");
        }

        static string Exception(string message)
            => $"//EX[2,1,[\"com.google.gwt.user.client.rpc.SerializationException/2836333220\",{System.Text.Json.JsonSerializer.Serialize(message)}],0,7]";
    }
}
