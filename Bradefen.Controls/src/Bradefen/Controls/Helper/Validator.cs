using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Bradefen.Controls.Helper
{
    /// <summary>
    /// Rules per property: each rule has a condition that marks the property's value as wrong and
    /// the message shown then. Validate checks every rule; a property can carry several messages.
    /// </summary>
    public class Validator
    {
        private readonly List<ValidationRule> _rules = new List<ValidationRule>();
        private readonly Dictionary<string, List<string>> _errors = new Dictionary<string, List<string>>();

        public bool HasError => _errors.Count > 0;

        /// <summary>
        /// Starts a rule for the property the expression names, such as () => this.NDays.
        /// </summary>
        public ValidationRule AddValidationRule<T>(Expression<Func<T>> property)
        {
            var rule = new ValidationRule(GetPropertyName(property));
            _rules.Add(rule);
            return rule;
        }

        /// <summary>
        /// Checks every rule again; a rule whose condition holds adds its message to its property.
        /// </summary>
        public void Validate()
        {
            _errors.Clear();
            foreach (ValidationRule rule in _rules)
            {
                if (rule.ConditionFunc == null || !rule.ConditionFunc())
                    continue;

                if (!_errors.TryGetValue(rule.PropertyName, out List<string> messages))
                {
                    messages = new List<string>();
                    _errors[rule.PropertyName] = messages;
                }

                messages.Add(rule.MessageText);
            }
        }

        /// <summary>
        /// Every property that has a rule, each once, in the order the rules were added.
        /// </summary>
        public IEnumerable<string> GetProperties()
        {
            return _rules.Select(rule => rule.PropertyName).Distinct().ToList();
        }

        /// <summary>
        /// The messages of the property's failed rules from the last Validate; empty when none failed.
        /// </summary>
        public IEnumerable<string> GetErrors(string propertyName)
        {
            if (propertyName != null && _errors.TryGetValue(propertyName, out List<string> messages))
                return messages.ToList();
            return Enumerable.Empty<string>();
        }

        private static string GetPropertyName<T>(Expression<Func<T>> property)
        {
            Expression body = property.Body;
            if (body is UnaryExpression unary)
                body = unary.Operand;
            if (body is MemberExpression member)
                return member.Member.Name;
            throw new ArgumentException("The expression must name a property.", nameof(property));
        }

        public class ValidationRule
        {
            internal ValidationRule(string propertyName)
            {
                PropertyName = propertyName;
            }

            public string PropertyName { get; }

            internal Func<bool> ConditionFunc { get; private set; }

            internal string MessageText { get; private set; }

            /// <summary>
            /// The rule fails while the condition holds.
            /// </summary>
            public ValidationRule Condition(Func<bool> condition)
            {
                ConditionFunc = condition;
                return this;
            }

            public ValidationRule Message(string message)
            {
                MessageText = message;
                return this;
            }
        }
    }
}
