namespace Brirelio.Elm.Transmitter.MessageInterceptor
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    /// <summary>
    /// Wraps another request channel factory so that every channel it creates passes its messages
    /// through the interceptor. Open, close and abort are forwarded to the inner factory.
    /// </summary>
    class InterceptingChannelFactory : ChannelFactoryBase<IRequestChannel>
    {
        private readonly ChannelMessageInterceptor interceptor;
        private readonly IChannelFactory<IRequestChannel> innerFactory;

        public InterceptingChannelFactory(ChannelMessageInterceptor interceptor, IChannelFactory<IRequestChannel> innerFactory)
        {
            this.interceptor = interceptor;
            this.innerFactory = innerFactory;
        }

        public override T GetProperty<T>()
        {
            // Properties known to the inner factory take precedence; the base is asked only when
            // the inner factory returns null.
            return innerFactory.GetProperty<T>() ?? base.GetProperty<T>();
        }

        protected override IRequestChannel OnCreateChannel(EndpointAddress address, Uri via)
        {
            // The wrapper gets this factory as its manager, so the base class tracks it and closes
            // or aborts it together with the factory.
            return new InterceptingRequestChannel(this, interceptor, innerFactory.CreateChannel(address, via));
        }

        protected override void OnOpen(TimeSpan timeout)
        {
            innerFactory.Open(timeout);
        }

        protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state)
        {
            return innerFactory.BeginOpen(timeout, callback, state);
        }

        protected override void OnEndOpen(IAsyncResult result)
        {
            innerFactory.EndOpen(result);
        }

        protected override void OnClose(TimeSpan timeout)
        {
            // Base first: it closes the channels created here, and through them their inner
            // channels, before the inner factory itself closes.
            base.OnClose(timeout);
            innerFactory.Close(timeout);
        }

        protected override void OnAbort()
        {
            // Same order as closing: wrapper channels are aborted before the inner factory.
            base.OnAbort();
            innerFactory.Abort();
        }
    }
}
