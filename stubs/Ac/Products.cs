// Stand-in for Ac.Products, the maker's product library, which no registry serves: a component and its parameters.
using System.Collections.Generic;

namespace Ac.Products
{
    public class Component
    {
        public List<ComponentParameter> Parameters { get; } = [];
    }

    public class ComponentParameter
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
