/*
 * Queues protobuf request messages with their callbacks and sends them in batches of up to 16 as
 * one HTTP POST, one batch at a time. OnUpdate must be called repeatedly: when idle it starts a
 * batch, and while sending it polls the BestHTTP request state. A reply is split into messages
 * that are matched in order to the batch's callbacks, and the first failed reply cancels the rest
 * of the batch and the whole queue. Transport and HTTP errors first retry the same batch on the
 * next URL from URLMgr. They then report it through NetworkErrorEvent or ServerErrorEvent, leaving
 * it in processList for HandlePendingRequests to resend or cancel.
 */
namespace LittleEmpire2.Base.Network.Http
{
    using System;
    using BestHTTP;
    using com.zenmera.ralrorex;
    using LittleEmpire2.Base.NetWork;
    using ProtoBuf;
    using rpc;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using UnityEngine;

    public class HttpManagerBase
    {
        /// <summary>
        /// Idle: nothing in flight, and the next update starts a batch if any is queued. Sending:
        /// the current request is polled each update. NetworkErrorPending: updates do nothing until
        /// HandlePendingRequests changes the state.
        /// </summary>
        public enum SendingState
        {
            Idle,
            Sending,
            NetworkErrorPending,
        }

        // Constants
        private const int MaxBatchSize = 16; // Max number of messages in a batch post

        /// <summary>
        /// Timeout duration started to count at start of sending.
        /// 'ConnectTimeout' is set in LaunchHttpRequest().
        /// </summary>
        protected const float TimeoutDuration = 30; // How long to wait before network error

        // Private variables

        /// <summary>
        /// Http request object, used for all sending and receiving.
        /// </summary>
        private BestHTTP.HTTPRequest request;
        /// <summary>
        /// Sending HTTP batch request queue
        /// </summary>
        private Queue<RequestItem> requestQueue = new Queue<RequestItem>();
        /// <summary>
        /// Sending HTTP batch pending queue
        /// </summary>
        private List<RequestItem> processList = new List<RequestItem>();
        /// <summary>
        /// Time on starting sending current bunch of Http message(s).
        /// </summary>
        protected float startSendTime;

        /// <summary>
        /// Filled lazily from URLMgr by the Url getter. OnNetworkError and OnBatchRequestError
        /// overwrite it when they move to another address.
        /// </summary>
        private string url;
        public string Url
        {
            get
            {
                if (string.IsNullOrEmpty(url))
                {
                    url = URLMgr.Instance.GetURL();
                }

                Log("Fetched URL: " + url);

                return url;
            }
            set { url = value; if (!url.StartsWith("http://")) { url = "http://" + url; } }
        }

        /// <summary>
        /// Static, so all manager instances share one serializer. It both writes request bodies and
        /// reads replies.
        /// </summary>
        private static DataModelSerializer serializer = new DataModelSerializer();

        public HttpManagerBase()
        {
            State = SendingState.Idle;
        }

        /// <summary>
        /// Set to Idle by the constructor. After that it changes only through the three To...State
        /// methods, which also raise the start and exit events.
        /// </summary>
        public SendingState State { get; private set; }

        protected void Log(object message)
        {
        }

        /// <summary>
        /// SendStartEvent gets the batch's request messages when the state enters Sending from
        /// another state, and SendExitEvent fires when it leaves Sending. NetworkErrorEvent and
        /// ServerErrorEvent get the failed batch's messages once URL switching gives up, and
        /// ServerErrorEvent also fires when a reply cannot be parsed.
        /// </summary>
        public event Action<List<PBBaseMessage>> SendStartEvent;
        public event Action SendExitEvent;
        public event Action<List<PBBaseMessage>> NetworkErrorEvent;
        public event Action<List<PBBaseMessage>> ServerErrorEvent;

        /// <summary>
        /// Always enqueues. A send starts at once only in Idle; otherwise the item waits for the
        /// running batch chain, or for HandlePendingRequests when in NetworkErrorPending.
        /// </summary>
        public void SendMessage(PBBaseMessage requestMessage, HttpCallbackBase callback)
        {
            Log("Send message: " + requestMessage.action.ToString());

            requestQueue.Enqueue(new RequestItem(requestMessage, callback));
            if (State == SendingState.Idle)
            {
                OnIdleUpdate();
            }
        }

        /// <summary>
        /// Handle all the pending requests.
        /// </summary>
        /// <param name="discard">If true, cancel all requests in queue and stop sending; if not, launch the requests of queue and continue sending.</param>
        public void HandlePendingRequests(bool discard = false)
        {
            // Calls back every item in processList and in the queue with a cancel, then goes Idle.
            // SendExitEvent fires only if the state was Sending.
            if (discard)
            {
                CancelCurrentQueuedRequests();
                ToIdleState();
            }
            else
            {
                // Resends the batch still held in processList without dequeuing more.
                // SendStartEvent fires only if the state was not already Sending.
                ToSendingState();
                LaunchHttpRequest();
            }
        }

        /// <summary>
        /// Replies are only noticed here, so a pending request makes no progress between calls.
        /// </summary>
        public void OnUpdate()
        {
            switch (State)
            {
                case SendingState.Idle:
                    OnIdleUpdate();
                    break;
                case HttpManagerBase.SendingState.Sending:
                    OnSendingUpdate();
                    break;
                case HttpManagerBase.SendingState.NetworkErrorPending:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// True once more than TimeoutDuration seconds of Unity Time.time have passed since the
        /// last LaunchHttpRequest. Started at 100, it returns false at 130 and true at 130.5.
        /// </summary>
        protected virtual bool CheckIfTimeout()
        {
            return (UnityEngine.Time.time - startSendTime) > TimeoutDuration;

        }

        /// <summary>
        /// Moves at most MaxBatchSize items in FIFO order, or fewer if the queue runs out. They are
        /// appended to whatever processList already holds.
        /// </summary>
        private void DequeueOneBatchToProcessQueue()
        {
            for (int i = 0; i < MaxBatchSize && requestQueue.Count > 0; i++)
            {
                RequestItem msg = requestQueue.Dequeue();
                processList.Add(msg);
            }
        }

        private void OnIdleUpdate()
        {
            if (requestQueue.Count > 0)
            {
                StartSend();
            }
        }

        /// <summary>
        /// The batch is filled before ToSendingState, so SendStartEvent receives this batch's
        /// messages.
        /// </summary>
        private void StartSend()
        {
            // Fill the process list from the message queue.
            DequeueOneBatchToProcessQueue();

            LaunchHttpRequest();

            ToSendingState();
        }

        /// <summary>
        /// SendExitEvent fires only when leaving Sending. Going Idle from NetworkErrorPending
        /// therefore does not raise it a second time, since entering that state already did.
        /// </summary>
        private void ToIdleState()
        {
            Log(State.ToString() + " -> Idle");

            if (State == SendingState.Sending && SendExitEvent != null)
            {
                SendExitEvent();
            }

            State = SendingState.Idle;
        }

        private void ToSendingState()
        {
            Log(State.ToString() + " -> Sending");

            if (State != SendingState.Sending && SendStartEvent != null)
            {
                SendStartEvent(processList.Select(e => e.RequestMessage).ToList());
            }

            State = SendingState.Sending;
        }

        private void ToNetworkErrorPendingState()
        {
            Log(State.ToString() + " -> NetworkErrorPending");

            if (State == SendingState.Sending && SendExitEvent != null)
            {
                SendExitEvent();
            }

            State = SendingState.NetworkErrorPending;
        }

        /// <summary>
        /// Resets startSendTime and serializes each item of processList into one body, each message
        /// preceded by a Base128 varint length prefix; OnSendingUpdate reads the reply back with
        /// the same framing. A new HTTPRequest replaces the field on every call, so polling always
        /// follows the latest attempt. The connect timeout is 15 s and the whole request has 30 s.
        /// </summary>
        private void LaunchHttpRequest()
        {
            startSendTime = UnityEngine.Time.time;

            using (MemoryStream ms = new MemoryStream(1024))
            {
                for (int i = 0; i < processList.Count; i++)
                {
                    serializer.SerializeWithLengthPrefix(ms, processList[i].RequestMessage, typeof(PBBaseMessage), PrefixStyle.Base128, 0);
                }

                request = new HTTPRequest(new Uri(Url), HTTPMethods.Post, OnRequestFinish);
                request.ConnectTimeout = TimeSpan.FromSeconds(15);
                request.Timeout = TimeSpan.FromSeconds(30);
                request.RawData = ms.ToArray();
                request.Send();
            }
        }

        private void OnRequestFinish(HTTPRequest request, HTTPResponse response)
        {
        }

        /// <summary>
        /// Runs when the request ended Aborted, ConnectionTimedOut, Error or TimedOut. If SwitchURL
        /// returns false, the same batch is resent to the URL that URLMgr now reports, and the
        /// state stays Sending. If it returns true, the state becomes NetworkErrorPending before
        /// the event is raised, so a handler already sees that state and may call
        /// HandlePendingRequests; processList is kept for that call.
        /// </summary>
        private void OnNetworkError()
        {
            Log("OnNetworkError invoked.");

            if (!URLMgr.Instance.SwitchURL()) // Switch to next provided URL address for next package sending.
            {
                Url = URLMgr.Instance.GetURL();
                LaunchHttpRequest();
            }
            else
            {
                ToNetworkErrorPendingState();

                if (NetworkErrorEvent != null)
                {
                    NetworkErrorEvent(processList.Select(e => e.RequestMessage).ToList());
                }
                else
                {
                    Log("Network event: error handler shall not be null.");
                }

                URLMgr.Instance.Reset();
            }
        }

        /// <summary>
        /// Reached after every reply succeeded and processList was cleared. While the queue is
        /// non-empty it keeps sending batch after batch without passing through Idle, so the start
        /// and exit events bracket the whole run rather than each batch.
        /// </summary>
        private void OnBatchRequestAllSuccess()
        {
            Log("OnBatchRequestAllSuccess invoked.");

            if (requestQueue.Count > 0)
            {
                ToSendingState();

                DequeueOneBatchToProcessQueue(); // Reuse current list
                LaunchHttpRequest();
            }
            else
            {
                ToIdleState();
            }
        }

        /// <summary>
        /// Handles any non-2xx status, and status 0 for an empty body. It retries on the next URL
        /// like OnNetworkError. Once SwitchURL returns true, ServerErrorEvent gets the batch, the
        /// state goes Idle and processList stays filled.
        /// </summary>
        private void OnBatchRequestError(int httpStatus)
        {
            Log("OnBatchRequestError invoked, HTTP status: " + httpStatus);

            if (!URLMgr.Instance.SwitchURL())
            {
                Url = URLMgr.Instance.GetURL();
                LaunchHttpRequest();
            }
            else
            {
                if (ServerErrorEvent != null)
                {
                    ServerErrorEvent(processList.Select(e => e.RequestMessage).ToList());
                }

                ToIdleState();

                URLMgr.Instance.Reset();
            }
        }

        /// <summary>
        /// Any other request state, such as queued or processing, gives false, so OnSendingUpdate
        /// keeps polling.
        /// </summary>
        private static bool IsRequestProcessed(HTTPRequest request)
        {
            return IsRequestError(request) || request.State == HTTPRequestStates.Finished;
        }

        private static bool IsRequestError(HTTPRequest request)
        {
            return request.State == HTTPRequestStates.Aborted
                || request.State == HTTPRequestStates.ConnectionTimedOut
                || request.State == HTTPRequestStates.Error
                || request.State == HTTPRequestStates.TimedOut;
        }

        /// <summary>
        /// Checks transport errors first, then non-2xx statuses, then an empty body, and only then
        /// parses the reply. The three status checks all lead to OnBatchRequestError, so 404, 503
        /// and 302 each report their own code.
        /// </summary>
        private void OnSendingUpdate()
        {
            if (IsRequestProcessed(request))
            {
                if (IsRequestError(request))
                {
                    OnNetworkError();
                }
                else if (request.Response.StatusCode >= 400 && request.Response.StatusCode < 500)
                {
                    OnBatchRequestError(request.Response.StatusCode);
                }
                else if (request.Response.StatusCode >= 500 && request.Response.StatusCode < 600)
                {
                    OnBatchRequestError(request.Response.StatusCode);
                }
                else if (request.Response.StatusCode < 200 || request.Response.StatusCode >= 300)
                {
                    OnBatchRequestError(request.Response.StatusCode);
                }
                else if (request.Response.Data.Length == 0)
                {
                    OnBatchRequestError(0);
                }
                else
                {
                    List<PBBaseMessage> responses = new List<PBBaseMessage>();
                    bool correct = true;

                    using (MemoryStream ms = new MemoryStream(request.Response.Data))
                    {
                        try
                        {
                            // A parse failure reports the batch through ServerErrorEvent, whose
                            // handler sends it again or cancels it.
                            foreach (var response in serializer.DeserializeItems<PBBaseMessage>(ms, PrefixStyle.Base128, 0))
                            {
                                responses.Add(response);
                            }
                        }
                        catch (Exception e)
                        {
                            Log("Exception on handling HTTP response: " + e.Message);
                            correct = false;
                        }
                    }

                    if (correct)
                    {
                        bool isAllSuccess = true;

                        // Replies pair with requests strictly by position: reply i goes to the
                        // item at the front of processList, which is removed before its callback
                        // runs. For a batch of three whose replies read ok, fail, ok, the first
                        // callback gets Success and the second gets Error. The third is then
                        // cancelled together with the whole queue.
                        for (int i = 0; i < responses.Count; i++)
                        {
                            // Extra replies beyond the batch are only logged. Requests left
                            // without a reply are removed by the Clear below with no callback.
                            if (processList.Count > 0)
                            {
                                RequestItem request = processList[0];
                                processList.RemoveAt(0);

                                PBBaseMessage response = responses[i];
                                // Success is read from the per-action sub-message of the reply,
                                // found through GetCommonResponseOfAction for the request's own
                                // action.
                                PBCommonResponse commonResponse = response.GetCommonResponseOfAction(request.RequestMessage.action);
                                request.Callback.OnResponse(commonResponse.success ? HttpCallbackBase.ResponseStatus.Success : HttpCallbackBase.ResponseStatus.Error, request.RequestMessage, response);

                                if (!commonResponse.success)
                                {
                                    CancelCurrentQueuedRequests();
                                    isAllSuccess = false;
                                    break;
                                }
                            }
                            else
                            {
                                Log("Response count " + responses.Count + " does not match sending queue count " + processList.Count + ".");
                            }
                        }

                        processList.Clear();

                        if (isAllSuccess)
                        {
                            processList.Clear();
                            OnBatchRequestAllSuccess();
                        }
                        else
                        {
                            // Runs again after the loop to cancel items that callbacks enqueued
                            // through SendMessage while the batch was handled; in Sending such
                            // items are only queued.
                            CancelCurrentQueuedRequests();
                            ToIdleState();
                        }
                    }
                    else
                    {
                        // Unlike HTTP errors, no other URL is tried here, and processList keeps
                        // the batch.
                        if (ServerErrorEvent != null)
                        {
                            ServerErrorEvent(processList.Select(e => e.RequestMessage).ToList());
                        }

                        ToIdleState();
                    }

                    // Reached for every non-empty 2xx reply, parsed or not, so URLMgr is reset
                    // after each of them.
                    URLMgr.Instance.Reset();
                }
            }
        }

        /// <summary>
        /// Batch items go through OnResponse with Cancel and a null response, while queued items go
        /// straight to OnCancel. With the base HttpCallbackBase both reach CancelCallback, but a
        /// subclass that overrides OnResponse sees only the batch items.
        /// </summary>
        private void CancelCurrentQueuedRequests()
        {
            for (int i = 0; i < processList.Count; i++)
            {
                RequestItem msg = processList[i];
                msg.Callback.OnResponse(HttpCallbackBase.ResponseStatus.Cancel, msg.RequestMessage, null);
            }
            processList.Clear();

            while (requestQueue.Count > 0)
            {
                RequestItem msg = requestQueue.Dequeue();
                msg.Callback.OnCancel(msg.RequestMessage);
            }
        }

        /// <summary>
        /// Pairs a message with its callback. Both properties are set only in the constructor.
        /// </summary>
        private class RequestItem
        {
            public RequestItem(PBBaseMessage requestMessage, HttpCallbackBase callback)
            {
                RequestMessage = requestMessage;
                Callback = callback;
            }

            public PBBaseMessage RequestMessage { get; private set; }
            public HttpCallbackBase Callback { get; private set; }
        }
    }
}
