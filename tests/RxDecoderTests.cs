/*
 * Uses reflection to compare RxDecoderClass with IRxDecoder member by member, and Marshal to check
 * the unmanaged size and a field offset of TControl.
 */
namespace ZenneRa.Tests {
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Xunit;
    
    /// <summary>
    /// The decoder's calls: the dispatch interface and the class must send each call to the same
    /// native member, and TControl must match the native struct.
    /// </summary>
    public class RxDecoderTests {
        
        [Fact]
        public void IRxDecoderAndRxDecoderClassAgreeOnEveryMemberAndDispId() {
            // Event accessors are filtered out so that only methods meant to mirror IRxDecoder
            // count; property accessors stay in, which is why IsSpecialName is compared.
            MethodInfo[] classMethods = typeof(RxDecoderClass).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
                .Where(m => !m.Name.StartsWith("add_") && !m.Name.StartsWith("remove_")).ToArray();
            // Equal counts plus a signature match for each class method pair the two sets one to
            // one.
            Assert.Equal(typeof(IRxDecoder).GetMethods().Length, classMethods.Length);
            foreach (MethodInfo classMethod in classMethods) {
                ParameterInfo[] classParameters = classMethod.GetParameters();
                MethodInfo interfaceMethod = typeof(IRxDecoder).GetMethod(classMethod.Name, classParameters.Select(p => p.ParameterType).ToArray());
                Assert.True(interfaceMethod != null, classMethod.Name);
                Assert.Equal(classMethod.ReturnType, interfaceMethod.ReturnType);
                // Dispatch calls select the member by this number, so both sides must agree on it.
                Assert.Equal(classMethod.GetCustomAttribute<DispIdAttribute>().Value, interfaceMethod.GetCustomAttribute<DispIdAttribute>().Value);
                Assert.Equal(classMethod.IsSpecialName, interfaceMethod.IsSpecialName);
                ParameterInfo[] interfaceParameters = interfaceMethod.GetParameters();
                for (int i = 0; i < classParameters.Length; i++) {
                    Assert.Equal(classParameters[i].Name, interfaceParameters[i].Name);
                    Assert.Equal(classParameters[i].Attributes, interfaceParameters[i].Attributes);
                    // Null-conditional access makes two parameters that both lack MarshalAs
                    // compare equal.
                    Assert.Equal(classParameters[i].GetCustomAttribute<MarshalAsAttribute>()?.Value, interfaceParameters[i].GetCustomAttribute<MarshalAsAttribute>()?.Value);
                }
            }
        }
        
        [Fact]
        public void TControlMarshalsToFortyBytesWithPbfLast() {
            Assert.Equal(40, Marshal.SizeOf(typeof(TControl)));
            // Pbf at offset 36 of 40 bytes leaves it at most 4 bytes, so no other field follows
            // it.
            Assert.Equal((IntPtr)36, Marshal.OffsetOf(typeof(TControl), "Pbf"));
        }
    }
}
