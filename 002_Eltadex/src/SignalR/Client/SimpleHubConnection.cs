/*
 * Wraps a SignalR client connection to a single hub. Connection events go to an optional events
 * listener, and hub-to-client calls go to methods of a methods listener. SetClientMethodsListener
 * reflects over the listener and subscribes the hub proxy to each method marked with
 * RegisterClientMethodAttribute; DataReceived then parses each raw message and invokes the
 * matching method by reflection. Connect starts the connection and, on an HTTP 401, reapplies
 * authentication and retries. Attempts are counted in CurrentConnectionRetryCount across calls
 * until ResetConnectionRetryCount clears it.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json.Linq;

namespace Eltadex.SignalR.Client
{
    public class SimpleHubConnection:IDisposable
    {
        public string Url { get; protected set; }
        public string Name { get; protected set; }
        /// <summary>
        /// Returns the connection's own header collection, so entries added later change the
        /// connection's headers directly.
        /// </summary>
        public IDictionary<string, string> Headers
        {
            get
            {
                return _hc.Headers;
            }
        }
        /// <summary>
        /// Called with false before every start attempt, and with true after a 401 and before the
        /// retry.
        /// </summary>
        public Func<HubConnection, bool, Task> ApplyAuthentication { get; set; }
        public short MaxConnectionRetryCount { get; set; }
        public short CurrentConnectionRetryCount { get; private set; }

        private IConnectionEventsListener _eventsListener;
        private IClientMethodsListener _methodsListener;
        private MethodInfo[] _methodsListenerInfo;

        private readonly HubConnection _hc;
        private IHubProxy _proxy;

        public SimpleHubConnection(string url, string hubName, params KeyValuePair<string, string>[] headers)
        {
            Url = url;
            Name = hubName;
            MaxConnectionRetryCount = 3;

            _hc = new HubConnection(Url);
            _hc.ConnectionSlow += ConnectionSlow;
            _hc.StateChanged += ConnectionStateChanged;
            _hc.Received += DataReceived;
            _hc.Error += Error;
            
            foreach (var header in headers)                
                _hc.Headers.Add(header);              
        }

        public void SetClientMethodsListener(IClientMethodsListener listener)
        {
            _methodsListener = listener;
            _proxy = _hc.CreateHubProxy(Name);

            // Every public method is kept for lookup in DataReceived, but only marked ones are
            // subscribed on the proxy; calling this again replaces both the proxy and the
            // listener.
            _methodsListenerInfo = _methodsListener.GetType().GetMethods();
            foreach (var m in _methodsListenerInfo.Where(m => m.CustomAttributes.Any(a => a.AttributeType == typeof(RegisterClientMethodAttribute))))
                _proxy.Subscribe(m.Name);
        }

        public void SetConnectionEventsListener(IConnectionEventsListener listener)
        {
            _eventsListener = listener;
        }

        public async Task<ConnectionState> Connect()
        {
            if (ApplyAuthentication != null)
                await ApplyAuthentication(_hc, false);

            if (_proxy == null)
                _proxy = _hc.CreateHubProxy(Name);

            HttpClientException exception = null;
            try
            {
                await _hc.Start();
            }
            catch (HttpClientException e)
            {
                exception = e;
            }
            catch (WebException e)
            {
                // Name-resolution and connect failures are swallowed, which leaves exception null
                // so the current connection state is returned; any other WebException is rethrown.
                switch (e.Status)    
                {              
                    case WebExceptionStatus.NameResolutionFailure:               
                    case WebExceptionStatus.ConnectFailure:
                        break;
                    default:
                        throw;
                }
            }            

            if (exception == null)
                return _hc.State;

            // Only a 401 with ApplyAuthentication set clears the exception for a retry; any other
            // status, or an exhausted retry count, rethrows the HttpClientException.
            if (exception != null && CurrentConnectionRetryCount < MaxConnectionRetryCount)
            {
                var code = exception.Response.StatusCode;
                // only if unauthorized and authorize method is supplied - retry with authentication
                switch (code)
                {
                    case HttpStatusCode.Unauthorized:
                        if (ApplyAuthentication != null)
                        {
                            await ApplyAuthentication(_hc, true);
                            exception = null;
                        }
                        break;
                }
            }

            if (exception != null)
                throw exception;

            // The count is never reset here, so it carries over to later Connect calls. With the
            // default maximum of 3 and a server that answers 401 every time, Start runs four times
            // before the exception is thrown.
            CurrentConnectionRetryCount++;
            return await Connect();          
        }

        public void ResetConnectionRetryCount()
        {
            CurrentConnectionRetryCount = 0;
        }

        public void Disconnect()
        {
            _hc.Stop();
        }

        /// <summary>
        /// Runs the generic overload with object and discards its result.
        /// </summary>
        public async Task Invoke(string name, params object[] parameters)
        {
            await Invoke<object>(name,parameters);
        }

        /// <summary>
        /// _proxy is null until SetClientMethodsListener or Connect has created it.
        /// </summary>
        public async Task<T> Invoke<T>(string name, params object[] parameters) where T : class
        {
            return await _proxy.Invoke<T>(name, parameters);
        }

        private void Error(Exception obj)
        {
            if (_eventsListener != null)
                _eventsListener.HubError(obj);           
        }

        private void ConnectionStateChanged(StateChange obj)
        {
            if (_eventsListener != null)
                _eventsListener.HubConnectionStateChanged(obj);            
        }

        private void ConnectionSlow()
        {
            if (_eventsListener != null)
                _eventsListener.HubConnectionSlow();
        }

        private void DataReceived(string obj)
        {
            if (_methodsListenerInfo == null)
                return;
            var args = JObject.Parse(obj);
            // The method name from "M" is matched case-insensitively among marked methods. Only
            // the first match is taken, so overloads are not told apart by argument count, and a
            // count mismatch throws below.
            var method = _methodsListenerInfo.FirstOrDefault(t=> string.Equals(t.Name, args.GetValue("M").ToString(), StringComparison.CurrentCultureIgnoreCase) && t.CustomAttributes.Any(x => x.AttributeType == typeof(RegisterClientMethodAttribute)));

            if (method == null)
                throw new InvalidOperationException("Invalid client method: " + args.GetValue("M").ToString().ToLower());

            var mParams = method.GetParameters();
            var callbackArgs = JArray.Parse(args.GetValue("A").ToString());
            if (mParams.Length != callbackArgs.Count)
                throw new InvalidOperationException(string.Format("Method {0} accepts {1} arguments but {2} were received", method.Name, mParams.Length, callbackArgs.Count));

            // Each JSON argument in "A" is converted to the declared type of the parameter at the
            // same position, e.g. [1, "x"] for (int, string).
            method.Invoke(_methodsListener, callbackArgs.Select((p, i) => p.ToObject(mParams[i].ParameterType)).ToArray());
        }

        public void Dispose()
        {
            Disconnect();
            _eventsListener = null;
            _methodsListener = null;
            if(_hc != null)
                _hc.Dispose();
        }
    }
}
