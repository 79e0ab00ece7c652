namespace Brirelio.Elm.Transmitter.MessageInterceptor
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    /// <summary>
    /// Request channel that hands each outgoing message and each non-null reply to the interceptor
    /// and delegates everything else to the inner channel.
    /// </summary>
    class InterceptingRequestChannel : ChannelBase, IRequestChannel
    {
        private readonly ChannelMessageInterceptor interceptor;
        private readonly IRequestChannel innerChannel;

        /// <summary>
        /// manager is the factory that created this channel. It supplies the default timeouts used
        /// by the overloads that take no timeout.
        /// </summary>
        public InterceptingRequestChannel(ChannelManagerBase manager, ChannelMessageInterceptor interceptor, IRequestChannel innerChannel)
            : base(manager)
        {
            this.interceptor = interceptor;
            this.innerChannel = innerChannel;
        }

        public EndpointAddress RemoteAddress
        {
            get { return innerChannel.RemoteAddress; }
        }

        public Uri Via
        {
            get { return innerChannel.Via; }
        }

        public override T GetProperty<T>()
        {
            // Properties of the inner channel win; the base is asked only when the inner channel
            // returns null.
            return innerChannel.GetProperty<T>() ?? base.GetProperty<T>();
        }

        public Message Request(Message message)
        {
            // Uses the manager's default send timeout.
            return Request(message, DefaultSendTimeout);
        }

        public Message Request(Message message, TimeSpan timeout)
        {
            // The interceptor may replace the message, and whatever it leaves in message is what
            // is sent. If it throws, nothing reaches the inner channel.
            interceptor.OnSend(ref message);
            Message reply = innerChannel.Request(message, timeout);
            return Received(reply);
        }

        public IAsyncResult BeginRequest(Message message, AsyncCallback callback, object state)
        {
            return BeginRequest(message, DefaultSendTimeout, callback, state);
        }

        public IAsyncResult BeginRequest(Message message, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Outgoing interception happens here, synchronously on the caller's thread. The reply
            // is intercepted later, in EndRequest.
            interceptor.OnSend(ref message);
            return innerChannel.BeginRequest(message, timeout, callback, state);
        }

        public Message EndRequest(IAsyncResult result)
        {
            // result must come from BeginRequest on this channel, which passed the inner channel's
            // result through unchanged.
            return Received(innerChannel.EndRequest(result));
        }

        private Message Received(Message reply)
        {
            // The interceptor never sees a null reply; null is returned as it came.
            if (reply != null)
            {
                interceptor.OnReceive(ref reply);
            }
            return reply;
        }

        /// <summary>
        /// Lifecycle calls go straight to the inner channel. This wrapper holds no state of its own
        /// to open or release.
        /// </summary>
        protected override void OnAbort()
        {
            innerChannel.Abort();
        }

        protected override void OnClose(TimeSpan timeout)
        {
            innerChannel.Close(timeout);
        }

        protected override IAsyncResult OnBeginClose(TimeSpan timeout, AsyncCallback callback, object state)
        {
            return innerChannel.BeginClose(timeout, callback, state);
        }

        protected override void OnEndClose(IAsyncResult result)
        {
            innerChannel.EndClose(result);
        }

        protected override void OnOpen(TimeSpan timeout)
        {
            innerChannel.Open(timeout);
        }

        protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state)
        {
            return innerChannel.BeginOpen(timeout, callback, state);
        }

        protected override void OnEndOpen(IAsyncResult result)
        {
            innerChannel.EndOpen(result);
        }
    }
}
