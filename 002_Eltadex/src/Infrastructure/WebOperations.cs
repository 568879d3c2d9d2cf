/*
 * Handles HTTP work in two styles. Static helpers open a fresh WebClient for each call to download
 * files, GET strings and POST strings. Instance methods build a RestSharp request from the
 * instance's base URL, cookies, headers, timeout and body format, run it, and return a typed
 * response. Every instance call gets a new RestClient from GetClient and a new request from
 * GetRestRequest, so a change to a property takes effect on the next call. The async variants only
 * run the synchronous call on the task pool. GetDefault and SetDefault share one process-wide
 * instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using RestSharp;
using RestSharp.Deserializers;
using Eltadex.Serialization;
namespace Eltadex.Infrastructure
{
    public class WebOperations
    {
        /// <summary>
        /// Chooses how GetRestRequest encodes a POST body. Normal and FormUrlEncoded both go
        /// through AddObject. JSON is serialized as the body and Bson is sent as raw bytes from
        /// ToBson. Any other value, ProtoBufStream included, takes the XML branch, because that
        /// branch tests only for JSON.
        /// </summary>
        public enum RestPostRequestFormat
        {
            Normal,
            XML,
            JSON,
            Bson,
            FormUrlEncoded,
            ProtoBufStream,
        }

        /// <summary>
        /// Created on the first GetDefault call and replaced outright by every SetDefault call.
        /// </summary>
        private static WebOperations _defaultInstance;

        /// <summary>
        /// GetClient registers this for application/json responses; when it is null, each client
        /// gets its own new RestSharpJsonDeserializer.
        /// </summary>
        public IDeserializer JsonDeserializer { get; set; }

        /// <summary>
        /// When true, GetRestRequest rewrites every parameter whose text is "true" or "false", in
        /// any case, to 1 or 0, after all parameters have been added.
        /// </summary>
        public bool IsConvertBoolToInt { get; set; }

        /// <summary>
        /// Copied onto every request GetRestRequest builds; callers fill the dictionary, and only
        /// the setter is protected.
        /// </summary>
        public Dictionary<string, string> Cookies { get; protected set; }

        /// <summary>
        /// Added to every request as headers; unlike Cookies, GetRestRequest does not check this
        /// for null.
        /// </summary>
        public Dictionary<string, string> Headers { get; protected set; }

        public string BaseUrl { get; set; }

        /// <summary>
        /// GetRestRequest multiplies this by 1000 for RestRequest.Timeout, so the constructor's 600
        /// becomes 600000 ms.
        /// </summary>
        public int TimeoutSeconds { get; set; }

        /// <summary>
        /// The body format used by RestGet and the file-capable RestPost; the RestPost overload
        /// that takes a format ignores it.
        /// </summary>
        public RestPostRequestFormat RestSharpPostRequestFormat { get; set; }

        public WebOperations(string baseUrl = "", RestPostRequestFormat reqFormat = RestPostRequestFormat.Normal)
        {
            BaseUrl = baseUrl;
            Cookies = new Dictionary<string, string>();
            TimeoutSeconds = 600;
            Headers = new Dictionary<string, string>();
            RestSharpPostRequestFormat = reqFormat;
        }

        public static WebOperations GetDefault()
        {
            // On the first call this creates an instance with an empty base URL and Normal format;
            // later calls return that same object.
            return _defaultInstance ?? (_defaultInstance = new WebOperations());
        }

        public static WebOperations SetDefault(string baseUrl = "")
        {
            // Always builds a new instance, so cookies and headers set on the previous default do
            // not carry over.
            return _defaultInstance = new WebOperations(baseUrl);
        }

        /// <summary>
        /// Blocking download to saveDir/fileName. Headers are set through the indexer, so a
        /// repeated key replaces the earlier value rather than adding a second one.
        /// </summary>
        public static void DownloadFile(string url, DirectoryInfo saveDir, string fileName, Dictionary<HttpRequestHeader, string> headers = null)
        {
            var filePath = Path.Combine(saveDir.FullName, fileName);

            using (var client = new WebClient())
            {
                if (headers != null)
                {
                    foreach (var header in headers)
                    {
                        client.Headers[header.Key] = header.Value;
                    }
                }

                client.DownloadFile(url, filePath);
            }
        }

        /// <summary>
        /// Starts the download and returns at once. onDone receives the completion args, which
        /// carry cancellation or error state, and onProgress, when given, receives each progress
        /// event.
        /// </summary>
        public static void DownloadFileAsync(string url, DirectoryInfo saveDir, string fileName, Action<AsyncCompletedEventArgs> onDone, Action<DownloadProgressChangedEventArgs> onProgress = null)
        {
            var filePath = Path.Combine(saveDir.FullName, fileName);

            using (var client = new WebClient())
            {
                if (onProgress != null)
                {
                    client.DownloadProgressChanged += (s, e) => onProgress(e);
                }

                client.DownloadFileCompleted += (_, ee) => onDone(ee);
                client.DownloadFileAsync(new Uri(url), filePath);
            }
        }

        public static string Get(string url)
        {
            using (var client = new WebClient())
            {
                // Sets UTF-8 as the encoding WebClient uses to turn the response bytes into the
                // returned string.
                client.Encoding = System.Text.Encoding.UTF8;
                return client.DownloadString(url);
            }
        }

        public static string Post(string url, string postData)
        {
            using (var client = new WebClient())
            {
                // Only a body whose first character is { and last is } gets the JSON content type;
                // a body such as [1,2] goes out with WebClient's default content type.
                if (postData.StartsWith("{") && postData.EndsWith("}"))
                {
                    client.Headers.Add("Content-Type", "application/json; charset=UTF-8");
                }

                return client.UploadString(url, postData);
            }
        }

        public static bool IsValidResponse<T>(IRestResponse<T> response) where T : class, new()
        {
            // True only when all three hold: HTTP 200, a completed transfer, and a non-null
            // deserialized object. A 201 with valid data, for example, returns false.
            return response.StatusCode == HttpStatusCode.OK && response.ResponseStatus == ResponseStatus.Completed && response.Data != null;
        }

        public IRestResponse<T> RestGet<T>(string method, object data = null, params string[] fields) where T : new()
        {
            // A GET always takes the AddObject branch in GetRestRequest, so any data object
            // becomes request parameters, never a body.
            var response = GetClient().Execute<T>(GetRestRequest(method, Method.GET, data, null, fields));
            return response;
        }

        public Task<IRestResponse<T>> RestGetAsync<T>(string method, object data = null, params string[] fields) where T : new()
        {
            return Task<IRestResponse<T>>.Factory.StartNew(() => RestGet<T>(method, data, fields));
        }

        public IRestResponse<T> RestPost<T>(string method, object data, List<FileParameter> files = null, params string[] fields) where T : new()
        {
            var response = GetClient().Execute<T>(GetRestRequest(method, Method.POST, data, files, fields));
            return response;
        }

        public IRestResponse<T> RestPost<T>(string method, object data, RestPostRequestFormat format) where T : new()
        {
            // Passes the format explicitly with no files, so the body encoding follows this
            // argument rather than RestSharpPostRequestFormat.
            var response = GetClient().Execute<T>(GetRestRequest(method, Method.POST, data, format, null, new string[0]));
            return response;
        }

        public Task<IRestResponse<T>> RestPostAsync<T>(string method, object data, List<FileParameter> files = null, params string[] fields) where T : new()
        {
            // Runs RestPost on the task pool; exceptions thrown while building or running the
            // request surface through the returned task.
            return Task<IRestResponse<T>>.Factory.StartNew(() => RestPost<T>(method, data, files, fields));
        }

        private RestClient GetClient()
        {
            // A new client for every call, so nothing is carried over from earlier requests.
            var client = new RestClient(BaseUrl);
            client.AddHandler("application/json", JsonDeserializer ?? new RestSharpJsonDeserializer());
            return client;
        }

        private RestRequest GetRestRequest(string method, Method methodType, object data, List<FileParameter> files = null, params string[] fields)
        {
            return GetRestRequest(method, methodType, data, RestSharpPostRequestFormat, files, fields);
        }

        private RestRequest GetRestRequest(string method, Method methodType, object data, RestPostRequestFormat format, List<FileParameter> files = null, params string[] fields)
        {
            // For example, TimeoutSeconds 600 gives a request timeout of 600000 ms.
            var request = new RestRequest(method, methodType) { Timeout = TimeoutSeconds * 1000 };
            bool hasFiles = files != null && files.Count > 0;

            if (Cookies != null)
            {
                foreach (var cookie in Cookies)
                {
                    request.AddCookie(cookie.Key, cookie.Value);
                }
            }

            foreach (var header in Headers)
            {
                request.AddHeader(header.Key, header.Value);
            }

            if (data != null)
            {
                // AddObject is used whenever files are attached, the format is Normal or
                // FormUrlEncoded, or the method is not POST. A POST with files therefore always
                // sends data as parameters next to the files.
                if (hasFiles || format == RestPostRequestFormat.Normal || format == RestPostRequestFormat.FormUrlEncoded || methodType != Method.POST)
                {
                    request.AddObject(data);
                }
                else if (format == RestPostRequestFormat.Bson)
                {
                    // Bson: the body is the byte array from ToBson, labelled application/bson.
                    request.AddParameter("application/bson", ToBson(data), ParameterType.RequestBody);
                }
                else
                {
                    // RestSharp serializes the whole object as the body: JSON for the JSON format,
                    // XML for every other format that reaches this branch.
                    request.RequestFormat = format == RestPostRequestFormat.JSON ? DataFormat.Json : DataFormat.Xml;
                    request.AddBody(data);
                }
            }

            if (hasFiles)
            {
                request.Files.AddRange(files);
            }

            if (IsConvertBoolToInt)
            {
                // Runs after cookies, headers, data and files are added, so it touches every
                // parameter kind alike; a header whose value is "True", for example, becomes 1.
                foreach (var parameter in request.Parameters)
                {
                    var value = parameter.Value.ToString().ToLower();

                    if (value == "true")
                    {
                        parameter.Value = 1;
                    }
                    else if (value == "false")
                    {
                        parameter.Value = 0;
                    }
                }
            }

            return request;
        }

        /// <summary>
        /// Serializes with Json.NET's default serializer into BSON. The writer is closed before the
        /// buffer is read so its output is complete, and MemoryStream.ToArray still works after the
        /// stream is closed.
        /// </summary>
        private static byte[] ToBson(object data)
        {
            using (var ms = new MemoryStream())
            {
                using (var writer = new Newtonsoft.Json.Bson.BsonDataWriter(ms))
                {
                    Newtonsoft.Json.JsonSerializer.CreateDefault().Serialize(writer, data);
                }
                return ms.ToArray();
            }
        }
    }
}
