using System;

namespace Bradefen.Core {
	/// <summary>
	/// Argument checks that throw when a value breaks the stated rule.
	/// </summary>
	public static class Guard {
		/// <summary>
		/// Throws an ArgumentException with the message where the condition holds.
		/// </summary>
		public static void Not(bool condition, string message) {
			if (condition) {
				throw new ArgumentException(message);
			}
		}

		public static void NotNull(object value, string parameterName) {
			if (value == null) {
				throw new ArgumentNullException(parameterName);
			}
		}

		public static void NotNullOrEmpty(string value, string parameterName) {
			NotNull(value, parameterName);
			if (value.Length == 0) {
				throw new ArgumentException("The value must not be empty.", parameterName);
			}
		}

		public static void NotNullOrEmpty<T>(global::System.Collections.Generic.IEnumerable<T> value, string parameterName) {
			NotNull(value, parameterName);
			if (!global::System.Linq.Enumerable.Any(value)) {
				throw new ArgumentException("The value must not be empty.", parameterName);
			}
		}

		public static void NotNullOrWhiteSpace(string value, string parameterName, string message = null) {
			NotNull(value, parameterName);
			if (string.IsNullOrWhiteSpace(value)) {
				throw new ArgumentException(message ?? "The value must not be empty or white space.", parameterName);
			}
		}

		/// <summary>
		/// Throws where the value is not one of the enum's defined values.
		/// </summary>
		public static void NotInvalidEnum<TEnum>(TEnum value, string parameterName) where TEnum : struct {
			if (!Enum.IsDefined(typeof(TEnum), value)) {
				throw new ArgumentOutOfRangeException(parameterName, value, "The value is not defined in " + typeof(TEnum).Name + ".");
			}
		}

		public static void NotLessOrEqualThan<T>(T value, T limit, string parameterName) where T : IComparable<T> {
			if (value.CompareTo(limit) <= 0) {
				throw new ArgumentOutOfRangeException(parameterName, value, "The value must be greater than " + limit + ".");
			}
		}

		public static void NotNegative<T>(T value, string parameterName) where T : struct, IComparable<T> {
			if (value.CompareTo(default(T)) < 0) {
				throw new ArgumentOutOfRangeException(parameterName, value, "The value must not be negative.");
			}
		}

		public static void NotNegativeOrZero<T>(T value, string parameterName) where T : struct, IComparable<T> {
			NotLessOrEqualThan(value, default(T), parameterName);
		}
	}
}
