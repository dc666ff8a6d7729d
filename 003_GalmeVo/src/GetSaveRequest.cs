namespace GalmeVo
{
    /// <summary>
    /// Retrieves a save snapshot.
    /// </summary>
    [global::UnityEngine.Scripting.Preserve]
    public class GetSaveRequest
    {
        /// <summary>
        /// Represents the result the operation as an enum flags with a single completion-OK and possibly
        /// more than one error flags.
        /// </summary>
        [global::System.Flags]
        public enum Status : uint
        {
            /// <summary>
            /// None is used to init the operation's code state. It shouldn't be returned to user as a result
            /// because it must always be changed to either Pending, Success or one of the errors.
            /// </summary>
            None = 0,

            /// <summary>
            /// The code state of a correctly started operation that's still in progress.
            /// </summary>
            Pending = 1 << 0,

            /// <summary>
            /// {{FailureCode}}: Error indicating that the request had failed due to a connection issue.
            /// </summary>
            Error_Connection = 1 << 1,

            /// <summary>
            /// {{FailureCode}}: Error indicating that there was an issue processing the response.
            /// This could include the response being malformed.
            /// </summary>
            Error_DataProcessing = 1 << 2,

            /// <summary>
            /// {{FailureCode}}: Error indicating that an unknown error occurred while processing the response.
            /// This could include unexpected HTTP codes, such as 401 Unauthorized among others.
            /// </summary>
            Error_UnknownProtocolError = 1 << 3,

            /// <summary>
            /// {{FailureCode}}: Error indicating that the received success status code couldn't
            /// deserialize the payload of the response from JSON.
            /// </summary>
            Error_SuccessResponseInvalidJson = 1 << 6,

            /// <summary>
            /// {{SuccessCode}}: The code state of a correctly COMPLETED operation.
            /// </summary>
            Success = 1u << 31,

            /// <summary>
            /// A bit mask representing all available error codes. Useful to check with Status & AnyError.
            /// </summary>
            AnyError = Error_Connection |
                       Error_DataProcessing |
                       Error_UnknownProtocolError |
                       Error_SuccessResponseInvalidJson
        }
    }
}
