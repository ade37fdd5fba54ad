/*
 * Holds an empty Initialize, which the static constructor calls on first use.
 */
namespace IWLayoutMgrForm
{
    namespace Units
    {
        public sealed class IWLayoutMgrForm
        {
            static IWLayoutMgrForm()
            {
                Initialize();
            }

            public static void Initialize()
            {
            }
        }
    }
}
