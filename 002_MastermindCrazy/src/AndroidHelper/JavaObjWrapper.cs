/*
 * Bundles one managed value with a boolean flag inside a Java.Lang.Object, so the pair can go
 * wherever a Java object is expected.
 */
using System;

namespace MastermindCrazy.AndroidHelper
{
    /// <summary>
    /// Both fields are set only by the constructor and exposed through getter-only properties, so a
    /// wrapper never changes after it is created.
    /// </summary>
    public class JavaObjWrapper<T>: Java.Lang.Object
    {
        private T _value;
        private bool _boolVar;

        public JavaObjWrapper(T managedValue, bool boolVar)
        {
            _value = managedValue;
            _boolVar = boolVar;
        }

        public T Value
        {
            get
            {
                return _value;
            }
        }

        public bool BoolVar
        {
            get
            {
                return _boolVar;
            }
        }
    }
}
