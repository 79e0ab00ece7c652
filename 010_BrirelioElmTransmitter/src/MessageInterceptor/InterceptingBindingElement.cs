/*
 * Adds a layer for request channels only to a WCF binding: the element holds one interceptor,
 * gives each copy of itself a clone of it, and wraps the inner request channel factory in an
 * InterceptingChannelFactory.
 */
namespace Brirelio.Elm.Transmitter.MessageInterceptor
{
    using System;
    using System.ServiceModel.Channels;

    /// <summary>
    /// Puts a ChannelMessageInterceptor between the client and the message encoder: every request passes OnSend
    /// before it is sent, every reply passes OnReceive before it is read.
    /// </summary>
    public class InterceptingBindingElement : BindingElement
    {
        private readonly ChannelMessageInterceptor interceptor;

        public InterceptingBindingElement(ChannelMessageInterceptor interceptor)
        {
            this.interceptor = interceptor;
        }

        public override BindingElement Clone()
        {
            // Each copy gets the result of interceptor.Clone() rather than the same reference.
            return new InterceptingBindingElement(interceptor.Clone());
        }

        public override T GetProperty<T>(BindingContext context)
        {
            return context.GetInnerProperty<T>();
        }

        public override bool CanBuildChannelFactory<TChannel>(BindingContext context)
        {
            // Refuses any other channel shape, and also refuses when the elements below cannot
            // build a request channel.
            return typeof(TChannel) == typeof(IRequestChannel) && context.CanBuildInnerChannelFactory<TChannel>();
        }

        public override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(BindingContext context)
        {
            if (typeof(TChannel) != typeof(IRequestChannel))
            {
                throw new InvalidOperationException("Only request channels are supported.");
            }
            // The cast through object lets the concrete factory pass as IChannelFactory<TChannel>;
            // the check above ensures TChannel is IRequestChannel.
            return (IChannelFactory<TChannel>)(object)new InterceptingChannelFactory(interceptor, context.BuildInnerChannelFactory<IRequestChannel>());
        }
    }
}
