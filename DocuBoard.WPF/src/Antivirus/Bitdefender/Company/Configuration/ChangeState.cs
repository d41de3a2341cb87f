/*
 * Holds a value together with a flag that turns true once a different value is assigned, so
 * callers can read only edited values. As a struct, each copy keeps its own value and flag.
 */
using System;
using System.Collections.Generic;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender.Company.Configuration
{
    public struct ChangeState<T>
    {
        private T _value;
        private bool _isChanged;

        public ChangeState(T initValue, bool isChanged)
        {
            _value = initValue;
            _isChanged = isChanged;
        }

        public ChangeState(T initValue)
        {
            _value = initValue;
            _isChanged = false;
        }

        public T Value
        {
            get
            {
                return _value;
            }
            set
            {
                // Assigning an equal value is ignored; after a real change the flag stays true
                // even if the first value is set back.
                if (EqualityComparer<T>.Default.Equals(_value, value))
                {
                    return;
                }
                _value = value;
                _isChanged = true;
            }
        }

        /// <summary>
        /// Returns the stored value only once changed, else the fallback: new
        /// ChangeState&lt;int&gt;(5) gives GetChanged(-1) == -1, and after Value = 7 it gives 7.
        /// </summary>
        public T GetChanged(T defaultValue = default)
        {
            if (!_isChanged)
            {
                return defaultValue;
            }
            return _value;
        }
    }
}
