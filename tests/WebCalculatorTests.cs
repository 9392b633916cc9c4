/*
 * Runs an in-process calculation web service on a free loopback port and points HttpClient's
 * default proxy at it, so each test's WebCalculator request goes to that service. InitializeAsync
 * starts the service before each test, and DisposeAsync resets the proxy and then disposes the
 * service. The tests check the answer's structure, stacks and per-seat shares, how a service error
 * message comes back, and the message when nothing is listening.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Nash.Algorithms;
using Xunit;

namespace Nash.Tests
{
    public class WebCalculatorTests : IAsyncLifetime
    {
        Microsoft.AspNetCore.Builder.WebApplication _service;

        /// <summary>
        /// Binding to port 0 lets the OS pick an unused port, which is read back and released for
        /// the service to use.
        /// </summary>
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public async Task InitializeAsync()
        {
            var port = FreePort();
            _service = WebCalculatorService.Service.Create(port);
            await _service.StartAsync();
            HttpClient.DefaultProxy = new WebProxy($"http://127.0.0.1:{port}");
        }

        public async Task DisposeAsync()
        {
            // An empty WebProxy replaces the one pointing at this test's service, so later clients
            // don't use a port that is being shut down.
            HttpClient.DefaultProxy = new WebProxy();
            await _service.DisposeAsync();
        }

        /// <summary>
        /// With the big blind at 200, a 2000 stack is 10 big blinds, so the push share is 8 / 10 =
        /// 0.8.
        /// </summary>
        static Input Input(string structure, params float[] stacks)
            => new Input(structure) { BigBlind = 200, SmallBlind = 100, Ante = 20, Stacks = new List<float>(stacks) };

        [Fact]
        public async Task AnswerGivesStructureStacksAndARangePerSeat()
        {
            var results = await new WebCalculator().CalculateAsync(Input("0.5,0.3,0.2", 1500, 2000, 4000, 800));

            Assert.Equal(new List<float> { 0.5f, 0.3f, 0.2f }, results.Structure);
            Assert.Equal(new List<float> { 1500, 2000, 4000, 800 }, results.Stacks);
            // The stand-in's rule: with B big blinds a push plays min(1, 8 / B), a call 4 / B, an over-call 2 / B.
            void AssertShare(float share, HoldemEvaluator.Range range) => Assert.InRange(range.Percentage - share, 0f, 12f / 1326);
            AssertShare(1f, results.Ranges.GetRange(0));
            AssertShare(0.8f, results.Ranges.GetRange(1));
            AssertShare(0.4f, results.Ranges.GetRange(2));
            // Seat 3 holds 800 chips, or 4 big blinds, so its call share is 4 / 4 = 1.
            AssertShare(1f, results.Ranges.GetRange(0, 3));
            AssertShare(0.2f, results.Ranges.GetRange(1, 2));
            AssertShare(0.1f, results.Ranges.GetRange(0, 1, 2));
            AssertShare(0.5f, results.Ranges.GetRange(0, 1, 3));
        }

        [Fact]
        public async Task AnUnservableRequestThrowsTheServiceMessage()
        {
            // Only two stacks for three paid places, so the service refuses, and its message comes
            // back as the exception message.
            var e = await Assert.ThrowsAsync<NashCalculationException>(() => new WebCalculator().CalculateAsync(Input("0.5,0.3,0.2", 1500, 2000)));
            Assert.Equal("More places are paid than there are players.", e.Message);
        }

        [Fact]
        public async Task NothingListeningThrows()
        {
            // This overrides the proxy set in InitializeAsync with a fresh free port where nothing
            // listens.
            HttpClient.DefaultProxy = new WebProxy($"http://127.0.0.1:{FreePort()}");
            var e = await Assert.ThrowsAsync<NashCalculationException>(() => new WebCalculator().CalculateAsync(Input("1", 1500, 2000)));
            Assert.Equal("Error while sending calculation request.", e.Message);
        }
    }
}
