// Stand-in for the maker's common library, namespace BFDX_Common (also named JALBETIX_Common):
// the list item that the combo boxes and list boxes bind to, the message boxes, text-file lines
// and hex text. Only the members the program calls are here.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace BFDX_Common
{
    /// <summary>
    /// An entry of a combo box or list box: Key is the value the program stores, Text the text
    /// the list shows.
    /// </summary>
    [TypeDescriptionProvider(typeof(ListItemDescriptionProvider))]
    public class ListItem
    {
        public ListItem(string key, string text)
        {
            Key = key;
            Text = text;
        }

        public string Key { get; }

        public string Text { get; }

        /// <summary>
        /// The key and the text under the names the scan settings' lists bind them by.
        /// </summary>
        public string Index
        {
            get { return Key; }
        }

        public string OutValue
        {
            get { return Text; }
        }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// Most list controls bind to ListItem's text and key under the member names the program
    /// hides (StringLookup.fix(778196268) and StringLookup.fix(778196278), beside the plain "Text"
    /// and "Key"). This provider lets ListItem answer to those names as well.
    /// </summary>
    internal sealed class ListItemDescriptionProvider : TypeDescriptionProvider
    {
        public ListItemDescriptionProvider()
            : base(TypeDescriptor.GetProvider(typeof(object)))
        {
        }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            return new ListItemDescriptor(base.GetTypeDescriptor(objectType, instance));
        }

        private sealed class ListItemDescriptor : CustomTypeDescriptor
        {
            public ListItemDescriptor(ICustomTypeDescriptor parent)
                : base(parent)
            {
            }

            public override PropertyDescriptorCollection GetProperties()
            {
                return WithHiddenNames(base.GetProperties());
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                return WithHiddenNames(base.GetProperties(attributes));
            }

            private static PropertyDescriptorCollection WithHiddenNames(PropertyDescriptorCollection properties)
            {
                PropertyDescriptorCollection result = new PropertyDescriptorCollection(null);
                foreach (PropertyDescriptor property in properties)
                {
                    result.Add(property);
                }
                result.Add(new HiddenNameDescriptor(StringLookup.fix(778196268), properties["Text"]));
                result.Add(new HiddenNameDescriptor(StringLookup.fix(778196278), properties["Key"]));
                return result;
            }
        }

        private sealed class HiddenNameDescriptor : PropertyDescriptor
        {
            private readonly PropertyDescriptor inner;

            public HiddenNameDescriptor(string name, PropertyDescriptor inner)
                : base(name, null)
            {
                this.inner = inner;
            }

            public override Type ComponentType { get { return inner.ComponentType; } }
            public override bool IsReadOnly { get { return inner.IsReadOnly; } }
            public override Type PropertyType { get { return inner.PropertyType; } }
            public override bool CanResetValue(object component) { return false; }
            public override object GetValue(object component) { return inner.GetValue(component); }
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { inner.SetValue(component, value); }
            public override bool ShouldSerializeValue(object component) { return false; }
        }
    }

    /// <summary>
    /// The program's message boxes: an error box and a plain information box.
    /// </summary>
    public static class BFDX_MessageBox
    {
        public static DialogResult ErrorMessage(Form owner, string text)
        {
            return MessageBox.Show(owner, text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult DefaultMessage(Form owner, string text)
        {
            return MessageBox.Show(owner, text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    /// <summary>
    /// Writes and reads a text file as a list of lines (UTF-8, no byte-order mark).
    /// </summary>
    public class TXTManager
    {
        public void WriteTxt(string fileName, IList<string> lines)
        {
            File.WriteAllLines(fileName, lines);
        }

        public IList<string> ReadTxt(string fileName)
        {
            return new List<string>(File.ReadAllLines(fileName));
        }
    }

    /// <summary>
    /// Bytes to and from hex text: two upper-case digits a byte, no separators.
    /// </summary>
    public static class BFDX_EncodingConvert
    {
        public static string ByteArrayToHexString(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", string.Empty);
        }

        public static byte[] HexStringToByteArray(string hex)
        {
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return data;
        }
    }
}
