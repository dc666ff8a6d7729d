namespace JALTETOR
{
    /// <summary>
    /// Inbox message reporting the result of a finished challenge event.
    /// </summary>
    public class ChallengeEventResultInbox : MessageInbox
    {
        public ChallengeHistorySummary Result;

        public RoundDefinition CurrentRoundDefinition;

        public override EInboxMessageType MessageType => EInboxMessageType.Challenge_Event_Result;
    }
}
