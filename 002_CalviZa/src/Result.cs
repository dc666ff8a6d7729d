using System;

namespace CalviZa
{
	/// <summary>
	/// The outcome of a read: success, a value of another type than expected (not checked), or a
	/// failure with its reason.
	/// </summary>
	public readonly struct Result : IEquatable<Result>
	{
		private enum Code : byte { Success, NotChecked, Error, ArraySizeMismatch, Mismatch, PartialData, HasNoRelevantFormatters }

		private readonly Code _code;
		public readonly Exception Exception;

		private Result( Code code, Exception exception = null )
		{
			_code = code;
			Exception = exception;
		}

		/// <summary>
		/// The outcome of a read that reports only whether it worked.
		/// </summary>
		public Result( bool success ) : this( success ? Code.Success : Code.Error ) { }

		/// <summary>
		/// The outcome of a read given as the reader's consumed byte count: 0 means that nothing was read.
		/// </summary>
		public Result( long consumed ) : this( consumed > 0 ? Code.Success : Code.Mismatch ) { }

		public static Result Success => new( Code.Success );
		public static Result NotChecked => new( Code.NotChecked );
		public static Result ArraySizeMismatch => new( Code.ArraySizeMismatch );
		public static Result Mismatch => new( Code.Mismatch );
		/// <summary>
		/// The record held fewer members than the type has; those left out keep their values.
		/// </summary>
		public static Result PartialData => new( Code.PartialData );
		public static Result HasNoRelevantFormatters => new( Code.HasNoRelevantFormatters );

		public static Result Error( string message = null ) => new( Code.Error, message == null ? null : new Exception( message ) );
		public static Result Failure( Exception exception ) => new( Code.Error, exception );

		/// <summary>
		/// NotChecked is no failure: the value is there, only of another type than the one asked.
		/// </summary>
		public bool Failed => _code != Code.Success && _code != Code.NotChecked && _code != Code.PartialData;

		public bool FormatSuccessful() => !Failed;

		public bool Equals( Result other ) => _code == other._code;
		public override bool Equals( object obj ) => obj is Result other && Equals( other );
		public override int GetHashCode() => (int) _code;
		public static bool operator ==( Result a, Result b ) => a.Equals( b );
		public static bool operator !=( Result a, Result b ) => !a.Equals( b );
		public override string ToString() => Exception == null ? _code.ToString() : $"{_code}: {Exception.Message}";
	}
}
