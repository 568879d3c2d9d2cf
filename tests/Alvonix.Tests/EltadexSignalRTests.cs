/*
 * Connects SimpleHubConnection to Server.Shared's chat hub and checks the authentication retry,
 * hub invocations, client-method callbacks and the order of connection states. Hub makes
 * ApplyAuthentication record each call's isRetry flag and set the Authorization header only on a
 * retry. It then registers the listener both for client methods and for connection events. Events
 * keeps the state changes and the first hub error. Its TaskCompletionSources use
 * RunContinuationsAsynchronously, so code awaiting them does not continue on the connection's
 * callback thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Eltadex.SignalR.Client;
using Microsoft.AspNet.SignalR.Client;
using Stubs.Server;
using Xunit;

namespace Alvonix.Tests
{
    /// <summary>
    /// SimpleHubConnection against the server stand-in's SignalR 2 hub (Server.Shared, ChatHub),
    /// which refuses a negotiate without its Authorization header.
    /// </summary>
    public class EltadexSignalRTests
    {
        public class ChatMessage
        {
            public int Number { get; set; }
            public string Name { get; set; }
            public string Text { get; set; }
        }

        public class Events : IConnectionEventsListener
        {
            /// <summary>
            /// TrySetResult keeps only the first error passed to HubError.
            /// </summary>
            public readonly TaskCompletionSource<Exception> Failed = new TaskCompletionSource<Exception>(TaskCreationOptions.RunContinuationsAsynchronously);
            public readonly List<string> States = new List<string>();

            public void HubConnectionSlow()
            {
            }

            public void HubConnectionStateChanged(StateChange state)
            {
                // State changes arrive from the connection's threads, hence the lock.
                lock (States)
                    States.Add(state.OldState + ">" + state.NewState);
            }

            public void HubError(Exception ex)
            {
                Failed.TrySetResult(ex);
            }
        }

        public class Listener : Events, IClientMethodsListener
        {
            public readonly TaskCompletionSource<ChatMessage> Received = new TaskCompletionSource<ChatMessage>(TaskCreationOptions.RunContinuationsAsynchronously);

            /// <summary>
            /// Marks Send as the handler for the hub's "Send" call. The first message it receives
            /// completes Received.
            /// </summary>
            [RegisterClientMethod]
            public void Send(ChatMessage message)
            {
                Received.TrySetResult(message);
            }
        }

        /// <summary>Its Send takes the hub's message as two arguments, where the hub passes one.</summary>
        public class MismatchedListener : Events, IClientMethodsListener
        {
            [RegisterClientMethod]
            public void Send(string name, string text)
            {
            }
        }

        static readonly Server server = Server.Shared;

        static SimpleHubConnection Hub<T>(T listener, List<bool> authentications) where T : Events, IClientMethodsListener
        {
            var hub = new SimpleHubConnection(server.BaseUrl, "chatHub");
            hub.ApplyAuthentication = (connection, isRetry) =>
            {
                authentications.Add(isRetry);
                // A first attempt carries no header, so the hub refuses the negotiate and the
                // retry then adds the Authorization value.
                if (isRetry)
                    connection.Headers["Authorization"] = server.SignalR.Authorization;
                return Task.CompletedTask;
            };
            hub.SetClientMethodsListener(listener);
            hub.SetConnectionEventsListener(listener);
            return hub;
        }

        [Fact]
        public async Task ConnectAuthenticatesOnThe401AndTheHubAnswersAndCallsTheListener()
        {
            var listener = new Listener();
            var authentications = new List<bool>();
            using (var hub = Hub(listener, authentications))
            {
                Assert.Equal(ConnectionState.Connected, await hub.Connect());
                // The isRetry flags, in the order ApplyAuthentication was called.
                Assert.Equal(new[] { false, true, false }, authentications);

                // Invoke returns the hub's answer as a ChatMessage, and the hub also calls the
                // client's Send, which completes Received.
                var sent = await hub.Invoke<ChatMessage>("Send", "ann", "hello there");
                var received = await listener.Received.Task.WaitAsync(TimeSpan.FromSeconds(10));

                Assert.Equal(new[] { "ann", "hello there" }, new[] { sent.Name, sent.Text });
                Assert.Equal(sent.Number, received.Number);
                Assert.Equal("hello there", received.Text);
                // Invoking a hub method name the hub does not have faults with
                // InvalidOperationException.
                await Assert.ThrowsAsync<InvalidOperationException>(() => hub.Invoke<ChatMessage>("Shout", "ann"));

                hub.Disconnect();
            }
            // The first connect falls back to Disconnected, the second reaches Connected, and
            // Disconnect ends the list.
            Assert.Equal(new[] { "Disconnected>Connecting", "Connecting>Disconnected", "Disconnected>Connecting", "Connecting>Connected", "Connected>Disconnected" },
                listener.States);
            Assert.False(listener.Failed.Task.IsCompleted);
        }

        [Fact]
        public async Task AHubCallWithOtherArgumentsThanTheListenersMethodReachesHubError()
        {
            var listener = new MismatchedListener();
            using (var hub = Hub(listener, new List<bool>()))
            {
                await hub.Connect();
                // The hub passes one ChatMessage to the client's Send, but this listener takes two
                // strings. The mismatch reaches HubError, and the test waits for it there.
                await hub.Invoke<ChatMessage>("Send", "bob", "hi");

                var error = await listener.Failed.Task.WaitAsync(TimeSpan.FromSeconds(10));

                Assert.IsType<InvalidOperationException>(error);
                Assert.Equal("Method Send accepts 2 arguments but 1 were received", error.Message);
            }
        }
    }
}
