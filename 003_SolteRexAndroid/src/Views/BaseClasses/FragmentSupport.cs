/*
 * Maps view model types to fragment types. The mapping property builds a new, empty dictionary on
 * every read, and the lookup returns null when the given type is not a key.
 */
using System;
using System.Collections.Generic;

namespace SolteRex.Android.Views.BaseClasses
{
    public static class FragmentSupport
    {
        public static Dictionary<Type, Type> FragmentToViewModelMapping
        {
            get
            {
                var result = new Dictionary<Type, Type>();

                return result;
            }
        }

        public static Type GetFragmentForViewModel(Type viewModelType)
        {
            var dict = FragmentToViewModelMapping;
            if (dict.ContainsKey(viewModelType))
            {
                return dict[viewModelType];
            }

            return null;
        }
    }
}
