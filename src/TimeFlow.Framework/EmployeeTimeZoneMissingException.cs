using System.Runtime.Serialization;

namespace TimeFlow.Framework
{
    /// <summary> 
    /// Exception thrown when the time zone of an employee was not set
    /// </summary> 
    public class EmployeeTimeZoneMissingException : System.Exception
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public EmployeeTimeZoneMissingException()
        {
        }

        /// <summary>
        /// constructor with the exception message
        /// </summary>
        /// <param name="message">exception message</param>
        public EmployeeTimeZoneMissingException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// constructor with the exception message and the inner exception object
        /// </summary>
        /// <param name="message">exception message</param>
        /// <param name="innerException">inner exception object</param>
        public EmployeeTimeZoneMissingException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// constructor with the serialization and context information
        /// </summary>
        /// <param name="info">Contains all the data needed to serialize or deserialize</param>
        /// <param name="context">Describes the source and destination of a given serialized stream,<para />
        /// and provides an additional caller-defined context.</param>
        protected EmployeeTimeZoneMissingException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
