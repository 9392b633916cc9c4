/*
 * Gets results from a remote Nash calculator over HTTP instead of computing them. The Input is
 * written both into a GWT-RPC request body and into a referer URL, the body is posted, and the
 * text reply is parsed back into Results. A reply is either an error payload or a flat array.
 * Payouts, stacks and 169-bit range masks are picked from the array by position and by pattern.
 * Network failures and error replies surface as NashCalculationException.
 */
namespace Nash.Algorithms
{

    using HoldemEvaluator;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using static HoldemEvaluator.HEHelper;

    public class WebCalculator : Algorithm
    {
        public override async Task<Results> CalculateAsync(Input input)
        {
            string refererUri = GenerateRefererUri(input);

            var postContent = GenerateRequest(input);
            var resultString = await SendRequestAsync(postContent, refererUri);

            return DeserializeResponse(resultString);
        }

        /// <summary>
        /// A new client and handler are created per call with a 7-second timeout. The headers copy
        /// those a browser would send from a page on the same site, and the referer carries the
        /// same parameters as the body.
        /// </summary>
        private static async Task<string> SendRequestAsync(string postContent, string refererUri)
        {
            try
            {
                var handler = new HttpClientHandler()
                {
                    AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate
                };

                // HttpClient reports its own timeout as TaskCanceledException, so that case also
                // gets the timeout message.
                using (var client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(7.0) })
                {
                    client.BaseAddress = new Uri("http://www.holdemresources.net/");
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("*/*"));
                    client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
                    client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("deflate"));
                    client.DefaultRequestHeaders.AcceptLanguage.Add(new StringWithQualityHeaderValue("de-DE"));
                    client.DefaultRequestHeaders.AcceptLanguage.Add(new StringWithQualityHeaderValue("de", 0.8));
                    client.DefaultRequestHeaders.AcceptLanguage.Add(new StringWithQualityHeaderValue("en-US", 0.6));
                    client.DefaultRequestHeaders.AcceptLanguage.Add(new StringWithQualityHeaderValue("en", 0.4));
                    client.DefaultRequestHeaders.AcceptLanguage.Add(new StringWithQualityHeaderValue("fr", 0.2));
                    client.DefaultRequestHeaders.UserAgent.Add(new ProductInfoHeaderValue("Mozilla", "5.0"));
                    client.DefaultRequestHeaders.UserAgent.Add(new ProductInfoHeaderValue("AppleWebKit", "537.36"));
                    client.DefaultRequestHeaders.UserAgent.Add(new ProductInfoHeaderValue("Chrome", "53.0.2785.116"));
                    client.DefaultRequestHeaders.UserAgent.Add(new ProductInfoHeaderValue("Safari", "537.36"));
                    client.DefaultRequestHeaders.Referrer = new Uri(refererUri);
                    client.DefaultRequestHeaders.Host = "www.holdemresources.net";
                    client.DefaultRequestHeaders.Add("Cache-Control", "max-age=0");
                    client.DefaultRequestHeaders.Add("Connection", "keep-alive");

                    client.DefaultRequestHeaders.Add("Origin", "http://www.holdemresources.net");
                    client.DefaultRequestHeaders.Add("X-GWT-Module-Base", "http://www.holdemresources.net/net.holdemresources.web.nashcalculator/net_holdemresources_web_nashcalculator/");
                    client.DefaultRequestHeaders.Add("X-GWT-Permutation", "455A08CBFA93F89A8C527834046F12EF");

                    var content = new HttpRequestMessage(HttpMethod.Post, "/net.holdemresources.web.nashcalculator/net_holdemresources_web_nashcalculator/nashcalc");
                    content.Content = new StringContent(postContent, Encoding.UTF8, "text/x-gwt-rpc");

                    // The status code is not inspected; whatever body comes back goes to
                    // DeserializeResponse, which decides by its prefix.
                    var response = await client.SendAsync(content);
                    return await response.Content.ReadAsStringAsync();
                }
            }
            catch (TimeoutException toe)
            {
                throw new NashCalculationException("Calculation request timed out. Make sure you have a stable Internet connection", toe);
            }
            catch (TaskCanceledException tce)
            {
                throw new NashCalculationException("Calculation request timed out. Make sure you have a stable Internet connection", tce);
            }
            catch (Exception e)
            {
                // Any other failure, including a referer string that is not a valid URI, is
                // wrapped with the generic message.
                throw new NashCalculationException("Error while sending calculation request.", e);
            }
        }

        /// <summary>
        /// Fills a fixed GWT-RPC template. Its placeholders take, in order, the payout count, the
        /// payouts, the stack count, the stacks, then big blind, small blind and ante. All are
        /// formatted with the invariant culture so decimals use '.'. Example: structure
        /// 0.5,0.3,0.2, stacks 1500,1500 and the default blinds give
        /// "...|5|3|0.5|0.3|0.2|5|2|1500|1500|5|3|200|100|0|".
        /// </summary>
        private static string GenerateRequest(Input input)
        {
            return string.Format(CultureInfo.InvariantCulture,
                "7|0|5|http://www.holdemresources.net/net.holdemresources.web.nashcalculator/net_holdemresources_web_nashcalculator/|E0B12711EFDE2B0CDC9D38258C52A966" +
                "|net.holdemresources.web.nashcalculator.client.NashCalcService|calculateNash|[F/2788430949" +
                "|1|2|3|4|3|5|5|5|5|{0}" +
                "|{1}|5|{2}|{3}|5" +
                "|3|{4}|{5}|{6}|",
                input.Structure.Count,
                string.Join("|", input.Structure.Select(f => f.ToString(CultureInfo.InvariantCulture))),
                input.Stacks.Count,
                string.Join("|", input.Stacks.Select(f => f.ToString(CultureInfo.InvariantCulture))),
                input.BigBlind, input.SmallBlind, input.Ante);
        }

        /// <summary>
        /// Always writes ten stack parameters, s1 to s10; seats beyond the stack count get an empty
        /// value and stacks beyond ten are dropped. Payouts are joined with "%2C", an encoded
        /// comma. Example: two stacks give "&amp;s1=1500&amp;s2=1500&amp;s3=" and so on up to
        /// "&amp;s10=".
        /// </summary>
        private static string GenerateRefererUri(Input input)
        {
            var stacks = new StringBuilder();
            for (int i = 1; i <= 10; i++)
            {
                stacks.Append(string.Format("&s{0}={1}", i, i <= input.Stacks.Count
                    ? input.Stacks[i - 1].ToString(CultureInfo.InvariantCulture) : string.Empty));
            }

            return string.Format(CultureInfo.InvariantCulture, "http://www.holdemresources.net/h/web-calculators/nashicm/results.html?action=calculate&bb={0}&sb={1}&ante={2}&structure={3}{4}",
                input.BigBlind, input.SmallBlind, input.Ante, string.Join("%2C", input.Structure.Select(f => f.ToString(CultureInfo.InvariantCulture))), stacks);
        }

        private static Results DeserializeResponse(string resultString)
        {
            // Looks for "//" followed by a status word; group 1 takes the letters and group 2 the
            // rest of that line.
            var m = Regex.Match(resultString, @"//([A-Za-z]+)(.+)");

            if (m.Groups.Count >= 3 && m.Groups[1].Success && m.Groups[2].Success)
            {
                switch (m.Groups[1].Value)
                {
                    case "OK":
                        return DeserializeArray(m.Groups[2].Value);

                    // ExtractException unpacks the error payload, so the service's own message
                    // becomes this exception's message.
                    case "EX":
                        throw new NashCalculationException(ExtractException(m.Groups[2].Value));

                    default:
                        throw new NashCalculationException("Result not interpretable. Try different inputs or test your Internet connection.");
                }
            }
            // No "//" status word was found, so the exception is created without a message
            // argument.
            throw new NashCalculationException();
        }

        private static Results DeserializeArray(string resultArrayStr)
        {
            // Each range is a run of exactly 169 "1," or "0," tokens, followed by "169," and a
            // one- or two-digit number. Only the bit run is kept, and ranges are collected in the
            // order they appear.
            var rangeMatches = Regex.Matches(resultArrayStr, @"((?:1,|0,){169})169,[0-9]{1,2},");
            var outputRanges = new List<HoldemEvaluator.Range>();
            foreach (Match rangeMatch in rangeMatches)
            {
                if (rangeMatch.Groups.Count >= 2 && rangeMatch.Groups[1].Success)
                {
                    outputRanges.Add(RangeFromBitArray(rangeMatch.Groups[1].Value));
                }
            }

            // The same text is read twice. The JSON values give the numbers, and the raw
            // comma-split tokens keep the literal text used to tell digits-only counts from values
            // with a decimal point.
            var outputObjectArray = JsonConvert.DeserializeObject<object[]>(resultArrayStr);
            var outputTokenArray = resultArrayStr.Trim('[', ']').Split(',');

            // Entries that cannot become a float, such as strings, turn into 0, so positions still
            // line up with the raw tokens.
            var outputFloatArray = outputObjectArray.Select(r =>
            {
                try
                {
                    return Convert.ToSingle(r);
                }
                catch
                {
                    return 0f;
                }
            }).ToArray();

            var result = new Results();

            int structureLength = 0;
            try
            {
                // The first digits-only token is read as the payout count, and that many leading
                // values, reversed, become the structure. Example: a reply starting 0.2,0.3,0.5,3
                // gives a count of 3 and Structure 0.5,0.3,0.2.
                structureLength = Convert.ToInt32(outputTokenArray.First(str => Regex.IsMatch(str, "^[0-9]+$")));
                result.Structure = outputFloatArray.Take(structureLength).Reverse().ToList();
            }
            catch (Exception e)
            {
                throw new NashCalculationException("Can not extract places paid.", e);
            }

            int playerCount = 0;
            try
            {
                // Skips the payouts, the count and one more token, passes over tokens containing
                // '.', and reads the next token as the player count. The stacks are the values
                // right after the skipped prefix, reversed. Example: tokens
                // 0.2,0.3,0.5,3,4,1000.5,2000.5,2 give 2 players and Stacks 2000.5,1000.5.
                playerCount = Convert.ToInt32(outputTokenArray.Skip(structureLength + 2).SkipWhile(str => str.Contains('.')).First());
                result.Stacks = outputFloatArray.Skip(structureLength + 2).Take(playerCount).Reverse().ToList();
            }
            catch (Exception e)
            {
                throw new NashCalculationException("Can not extract stack sizes.", e);
            }

            // The tree consumes the collected ranges in its own linear order, using the player
            // count read above.
            result.Ranges = new RangeTree(outputRanges, playerCount);

            return result;
        }

        /// <summary>
        /// Converts the bit array string to a range.
        /// </summary>
        /// <param name="bitArray">The bit array.</param>
        /// <returns>the converted range</returns>
        /// <exception cref="ArgumentNullException">bitArray</exception>
        /// <exception cref="ArgumentException">
        /// Range-Array has no boolean format. It should only be a list of '1' and '0' separated by a comma ','.
        /// or
        /// Range-Array should be 169 (boolean) digits long.
        /// </exception>
        private static HoldemEvaluator.Range RangeFromBitArray(string bitArray)
        {
            if (bitArray == null)
            {
                throw new ArgumentNullException("bitArray");
            }

            // clean the gwt bit array with square brackets to exclude the lengths character
            bitArray = String.Format("[{0}]", bitArray.Trim(new[] { ',', ' ', '[', ']' }));

            bool[] boolArr;
            // converts the bit array to bool array
            try
            {
                // Json.NET reads the 0 and 1 entries as false and true; any other content lands in
                // the catch below.
                boolArr = JsonConvert.DeserializeObject<bool[]>(bitArray);
            }
            catch (Exception e)
            {
                throw new ArgumentException("Range-Array has no boolean format. It should only be a list of '1' and '0' separated by a comma ','.", e);
            }

            // Only shorter arrays are rejected here; the pattern that feeds this method always
            // yields exactly 169 entries.
            if (boolArr.Length < 169)
            {
                throw new ArgumentException("Range-Array should be 169 (boolean) digits long.");
            }

            var range = new HoldemEvaluator.Range();

            // Converts the bitArray to a range array
            // the bit array is read down top, right left and has to be mirroed down the diagonal
            for (int i = 0; i < 13; i++)
            {
                // Picks every 13th entry starting at i, so entry n lands in cell [n % 13, n / 13].
                // For example, entry 14 sets [1, 1] and entry 1 sets [1, 0]. False entries are
                // skipped.
                var arr = boolArr.Where((x, n) => ((n - i) % 13 == 0)).ToArray();
                for (int j = 0; j < arr.Length; j++)
                {
                    if (arr[j]) range[i, j] = true;
                }
            }

            return range;
        }

        /// <summary>
        /// The error payload is a JSON array whose third element is itself JSON text for a string
        /// array, and the second string of that is returned. Any failure along the way yields a
        /// fixed fallback text instead of an exception.
        /// </summary>
        private static string ExtractException(string exceptionArrayStr)
        {
            try
            {
                var exceptionArray = JsonConvert.DeserializeObject<string[]>(JsonConvert.DeserializeObject<object[]>(exceptionArrayStr)[2].ToString());
                return exceptionArray[1];
            }
            catch (Exception)
            {
                return "No further information.";
            }
        }
    }
}
