using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
internal class DeskImages
{
    private static ResourceManager resourceManager;
    private static CultureInfo resourceCulture;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal DeskImages()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager Manager
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get
        {
            if (object.ReferenceEquals(resourceManager, null))
            {
                ResourceManager c = new ResourceManager(StringResources.StringTable.GetString(532), typeof(DeskImages).Assembly);
                resourceManager = c;
            }
            return resourceManager;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get
        {
            return resourceCulture;
        }
        [MethodImpl(MethodImplOptions.NoInlining)] set
        {
            resourceCulture = value;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource01()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(616), resourceCulture);
        return (Bitmap) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static byte[] BinaryResource01()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(644), resourceCulture);
        return (byte[]) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static byte[] BinaryResource02()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(664), resourceCulture);
        return (byte[]) o;
    }

    [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
    internal static byte[] BinaryResource03()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(682), resourceCulture);
        return (byte[]) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource02()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(706), resourceCulture);
        return (Bitmap) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource03()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(740), resourceCulture);
        return (Bitmap) o;
    }

    [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
    internal static Bitmap BitmapResource04()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(770), resourceCulture);
        return (Bitmap) o;
    }

    [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
    internal static Bitmap BitmapResource05()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(804), resourceCulture);
        return (Bitmap) o;
    }

    [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
    internal static Bitmap BitmapResource06()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(834), resourceCulture);
        return (Bitmap) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource07()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(864), resourceCulture);
        return (Bitmap) o;
    }

    [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
    internal static Bitmap BitmapResource08()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(896), resourceCulture);
        return (Bitmap) o;
    }

    [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
    internal static Bitmap BitmapResource09()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(926), resourceCulture);
        return (Bitmap) o;
    }

    [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
    internal static Bitmap BitmapResource10()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(964), resourceCulture);
        return (Bitmap) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource11()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1004), resourceCulture);
        return (Bitmap) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource12()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1046), resourceCulture);
        return (Bitmap) o;
    }

    [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
    internal static Bitmap BitmapResource13()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1088), resourceCulture);
        return (Bitmap) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource14()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1124), resourceCulture);
        return (Bitmap) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource15()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1156), resourceCulture);
        return (Bitmap) o;
    }

    [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
    internal static Bitmap BitmapResource16()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1182), resourceCulture);
        return (Bitmap) o;
    }

    [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
    internal static Bitmap BitmapResource17()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1210), resourceCulture);
        return (Bitmap) o;
    }

    [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
    internal static Bitmap BitmapResource18()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1242), resourceCulture);
        return (Bitmap) o;
    }

    [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
    internal static Bitmap BitmapResource19()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1272), resourceCulture);
        return (Bitmap) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource20()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1314), resourceCulture);
        return (Bitmap) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource21()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1346), resourceCulture);
        return (Bitmap) o;
    }

    [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
    internal static Bitmap BitmapResource22()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1390), resourceCulture);
        return (Bitmap) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource23()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1430), resourceCulture);
        return (Bitmap) o;
    }

    [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
    internal static Bitmap BitmapResource24()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1468), resourceCulture);
        return (Bitmap) o;
    }

    [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
    internal static Bitmap BitmapResource25()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1496), resourceCulture);
        return (Bitmap) o;
    }

    [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
    internal static Bitmap BitmapResource26()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1526), resourceCulture);
        return (Bitmap) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource27()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1552), resourceCulture);
        return (Bitmap) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource28()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1590), resourceCulture);
        return (Bitmap) o;
    }

    [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
    internal static Bitmap BitmapResource29()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1620), resourceCulture);
        return (Bitmap) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource30()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1658), resourceCulture);
        return (Bitmap) o;
    }

    [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
    internal static Bitmap BitmapResource31()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1688), resourceCulture);
        return (Bitmap) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource32()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1724), resourceCulture);
        return (Bitmap) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource33()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1754), resourceCulture);
        return (Bitmap) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource34()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1788), resourceCulture);
        return (Bitmap) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource35()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1822), resourceCulture);
        return (Bitmap) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource36()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1854), resourceCulture);
        return (Bitmap) o;
    }

    [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
    internal static Bitmap BitmapResource37()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1890), resourceCulture);
        return (Bitmap) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource38()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1924), resourceCulture);
        return (Bitmap) o;
    }

    [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
    internal static Bitmap BitmapResource39()
    {
        object o = Manager.GetObject(StringResources.StringTable.GetString(1944), resourceCulture);
        return (Bitmap) o;
    }
}
