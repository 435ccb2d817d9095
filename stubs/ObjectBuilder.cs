// Stand-in for the object builder: creates presenters and what they depend on, and fills the
// [CreateNew] properties of an object that already exists, such as a page.
using System;
using System.Reflection;
using Microsoft.Practices.CompositeWeb;

namespace Microsoft.Practices.ObjectBuilder
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public class CreateNewAttribute : Attribute
    {
    }

    public static class Builder
    {
        /// <summary>
        /// A parameter marked [ProviderDependency(typeof(X))] gets X's static Provider; any other
        /// parameter gets a new instance of its type, built the same way.
        /// </summary>
        public static object BuildNew(Type type)
        {
            ConstructorInfo constructor = type.GetConstructors()[0];
            object[] arguments = Array.ConvertAll(constructor.GetParameters(), Resolve);
            return BuildUp(constructor.Invoke(arguments));
        }

        public static object BuildUp(object existing)
        {
            foreach (PropertyInfo property in existing.GetType().GetProperties())
            {
                if (property.IsDefined(typeof(CreateNewAttribute), true))
                    property.SetValue(existing, BuildNew(property.PropertyType));
            }
            return existing;
        }

        private static object Resolve(ParameterInfo parameter)
        {
            ProviderDependencyAttribute dependency = (ProviderDependencyAttribute)
                Attribute.GetCustomAttribute(parameter, typeof(ProviderDependencyAttribute));
            return dependency != null
                ? dependency.ProviderHostType.GetProperty("Provider").GetValue(null)
                : BuildNew(parameter.ParameterType);
        }
    }
}
