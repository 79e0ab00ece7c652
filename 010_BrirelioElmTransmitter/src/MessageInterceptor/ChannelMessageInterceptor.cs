/*
 * Abstract base for message interceptors; each virtual hook does nothing by default, so a subclass
 * overrides only what it needs, and the message hooks take the message by ref so an override can
 * swap it.
 */
namespace Brirelio.Elm.Transmitter.MessageInterceptor
{
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;

    public abstract class ChannelMessageInterceptor
    {
        /// <summary>
        /// Abstract, so every concrete subclass must supply its own copy.
        /// </summary>
        public abstract ChannelMessageInterceptor Clone();

        public virtual void OnSend(ref Message message)
        {
        }

        public virtual void OnReceive(ref Message message)
        {
        }

        public virtual void OnExportPolicy(MetadataExporter exporter, PolicyConversionContext context)
        {
        }

        public virtual void OnImportPolicy(MetadataImporter importer, PolicyConversionContext context)
        {
        }
    }
}
