// Stand-in for the NVelocity template library, which the NuGet registry here does not serve.
// Only the members MyMusic calls; Merge handles $name, $name.Prop.Prop, $!name and
// #foreach($x in $list) ... #end, which is all the site's templates use.
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Commons.Collections;
using NVelocity.Context;

namespace Commons.Collections
{
    public class ExtendedProperties : Hashtable
    {
        public void AddProperty(string key, object value)
        {
            this[key] = value;
        }
    }
}

namespace NVelocity.Context
{
    public interface IContext
    {
        object Put(string key, object value);
        object Get(string key);
    }
}

namespace NVelocity.App
{
    public class VelocityEngine
    {
        private ExtendedProperties properties;

        public void Init(ExtendedProperties p)
        {
            properties = p;
        }

        /// <summary>
        /// Reads the template under file.resource.loader.path in input.encoding.
        /// </summary>
        public Template GetTemplate(string name)
        {
            string path = Path.Combine((string)properties["file.resource.loader.path"], name.TrimStart('/'));
            return new Template(File.ReadAllText(path, Encoding.GetEncoding((string)properties["input.encoding"])));
        }
    }
}

namespace NVelocity
{
    public class VelocityContext : IContext
    {
        private Hashtable values = new Hashtable();
        private IContext parent;

        public VelocityContext()
        {
        }

        public VelocityContext(IContext parent)
        {
            this.parent = parent;
        }

        public object Put(string key, object value)
        {
            values[key] = value;
            return value;
        }

        public object Get(string key)
        {
            return values.ContainsKey(key) || parent == null ? values[key] : parent.Get(key);
        }
    }

    public class Template
    {
        private static readonly Regex Directive = new Regex(@"#foreach\s*\(\s*\$(\w+)\s+in\s+\$([\w.]+)\s*\)(.*?)#end|\$(!?)(\w+(?:\.\w+)*)", RegexOptions.Singleline);
        private string text;

        internal Template(string text)
        {
            this.text = text;
        }

        public void Merge(IContext context, TextWriter writer)
        {
            writer.Write(Render(text, context));
        }

        private static string Render(string text, IContext context)
        {
            return Directive.Replace(text, m =>
            {
                if (m.Groups[1].Success)
                {
                    StringBuilder sb = new StringBuilder();
                    IEnumerable list = Resolve(m.Groups[2].Value, context) as IEnumerable;
                    if (list != null)
                    {
                        foreach (object item in list)
                        {
                            VelocityContext inner = new VelocityContext(context);
                            inner.Put(m.Groups[1].Value, item);
                            sb.Append(Render(m.Groups[3].Value, inner));
                        }
                    }
                    return sb.ToString();
                }
                object value = Resolve(m.Groups[5].Value, context);
                return value != null ? value.ToString() : m.Groups[4].Value == "!" ? "" : m.Value;
            });
        }

        private static object Resolve(string reference, IContext context)
        {
            string[] names = reference.Split('.');
            object value = context.Get(names[0]);
            for (int i = 1; i < names.Length && value != null; i++)
            {
                PropertyInfo property = value.GetType().GetProperty(names[i]);
                value = property == null ? null : property.GetValue(value, null);
            }
            return value;
        }
    }
}
