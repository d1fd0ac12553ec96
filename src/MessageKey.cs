/*
 * Pairs a Message with a Language as one value key: two keys built from the same pair compare
 * equal and hash alike.
 */
namespace Crysis_Wars_Launcher
{
    class MessageKey
    {
        private Message message;
        private Language lang;

        public MessageKey(Message message, Language lang)
        {
            this.message = message;
            this.lang = lang;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            MessageKey p = (MessageKey)obj;

            // Return true if the fields match:
            return (message == p.message) && (lang == p.lang);
        }

        public override int GetHashCode()
        {
            // XOR of both hashes gives equal pairs equal hashes, as Equals requires, though
            // distinct pairs may collide.
            return message.GetHashCode() ^ lang.GetHashCode();
        }
    }
}
