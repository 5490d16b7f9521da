/*
 * Defines three read-only event payload classes: channel status, another user's channel activity,
 * and reconnect outcomes. Each constructor stores its arguments in private fields that are exposed
 * only through getters, so an instance never changes after it is created.
 */
namespace LanlaBex{
	public class ChannelEvent{
	
		public StatusCode Code{
			get{ 
				return _code;
			}
		}

		public ChannelEventType EventType{
			get{ 
				return _eventType;
			}
		}

        public string ChannelID
        {
            get
            {
                return _channelID;
            }
        }
    
		private StatusCode _code;
		private ChannelEventType _eventType;
        private string _channelID;

		/// <summary>
		/// Arguments are stored as given with no checks, so a null channelID is kept and later
		/// returned as null.
		/// </summary>
		public ChannelEvent(StatusCode code, ChannelEventType eType,string channelID){
			_code = code;
			_eventType = eType;
            _channelID = channelID;
		}

	}

	/// <summary>
	/// Describes an event concerning another user in a channel, identified by both a channel ID and
	/// a user ID.
	/// </summary>
	public class OtherUserChannelEvent{

        public string  ChannelID
        {
            get
            {

                return _channelID;
            }
        }
        public string  UserID
        {
            get
            {
                return _userID;
            }
        }

        public OtherUserChannelEventType EventType
        {
            get
            {
                return _eventType;
            }
        }

		/// <summary>
		/// Argument order differs from ChannelEvent: the event type comes first, then the channel
		/// ID, then the user ID.
		/// </summary>
		public OtherUserChannelEvent(OtherUserChannelEventType eType, string channelID,string userID){
			_eventType = eType;
            _channelID = channelID;
            _userID = userID;
		}

        
        private string  _channelID;
        private string  _userID;

        private OtherUserChannelEventType _eventType;
	}

	/// <summary>
	/// Pairs a reconnect event type with its result and carries no channel or user ID, unlike the
	/// other two classes.
	/// </summary>
	public class IMReconnectEvent{

        public ReconnectEventType EventType
        {
            get
            {
                return _type;
            }
        }

        public ReconnectEventResult Result
        {
            get
            {
                return _result;
            }
        }

		public IMReconnectEvent(ReconnectEventType eType,ReconnectEventResult result){
			_type = eType;
            _result = result;
		}

        private ReconnectEventType _type;
        private ReconnectEventResult _result;
	}
}
