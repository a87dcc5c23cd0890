/*
 * Declares logging at five levels: Debug, Error, Fatal, Info and Warn. Each level takes any object
 * as the message and has an overload that also takes an exception.
 */
using System;

namespace prilaZa.Time.Common.Logging
{
	public interface ILogger
	{
		void Debug(object message);
		void Debug(object message, Exception exception);

		void Error(object message);
		void Error(object message, Exception exception);

		void Fatal(object message);
		void Fatal(object message, Exception exception);

		void Info(object message);
		void Info(object message, Exception exception);

		void Warn(object message);
		void Warn(object message, Exception exception);
	}
}
