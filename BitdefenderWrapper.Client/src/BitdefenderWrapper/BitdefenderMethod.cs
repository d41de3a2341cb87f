/*
 * Declares an empty non-generic method type and a generic subclass parameterised by a parameter
 * type; neither holds any state.
 */
using Newtonsoft.Json;

namespace BitdefenderWrapper
{
    public class BitdefenderMethod
        {
            public BitdefenderMethod() { }
        }
    
        public class BitdefenderMethod<TParams> : BitdefenderMethod
        {
            public BitdefenderMethod() { }
        }
}
