/*
 * Builds a fixed catalog of DeviceProfile objects once, in the static constructor, from resource
 * strings looked up by numeric ID and interface specs from InterfaceFactory, and gives each
 * profile its own DeviceInfo from CreateDeviceInfo. Thirty-six profiles are kept in separate
 * fields with one getter apiece, and nineteen of them are also placed in m_DH500Devices, the array
 * that the sorting and key-lookup methods walk. GetSortedDevices sorts that shared array in place,
 * so FindDeviceByKey and ContainsDeviceKey always scan it in DeviceComparer order, while
 * GetSortedMatchingDevices sorts a filtered copy instead. AreSameDeviceGroup treats twelve fixed
 * pairs of profile keys as interchangeable and otherwise falls back to exact string equality.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using BFDX.IO.USB;

#endregion

/// <summary>
/// The list of the devices which are applicable to the library.
/// This class can not be instantiated.
/// </summary>
public static class UsbDeviceCatalog
{
    #region variables

    /// <summary>
    /// Holds the nineteen profiles that sorting and key lookup operate on. It is built once, and
    /// GetSortedDevices reorders it in place, so after the first such call its order follows
    /// DeviceComparer rather than the order listed in the constructor.
    /// </summary>
    static private DeviceProfile[] m_DH500Devices;
    /// <summary>
    /// One field per profile, each set once in the static constructor and exposed through its
    /// matching getter. The numbering follows the field names, not the order of creation or the
    /// order inside m_DH500Devices.
    /// </summary>
    static private DeviceProfile m_DeviceProfile1;
    static private DeviceProfile m_DeviceProfile2;
    static private DeviceProfile m_DeviceProfile3;
    static private DeviceProfile m_DeviceProfile4;
    static private DeviceProfile m_DeviceProfile5;
    static private DeviceProfile m_DeviceProfile6;
    static private DeviceProfile m_DeviceProfile7;
    static private DeviceProfile m_DeviceProfile8;
    static private DeviceProfile m_DeviceProfile9;
    static private DeviceProfile m_DeviceProfile10;
    static private DeviceProfile m_DeviceProfile11;
    static private DeviceProfile m_DeviceProfile12;
    static private DeviceProfile m_DeviceProfile13;
    static private DeviceProfile m_DeviceProfile14;
    static private DeviceProfile m_DeviceProfile15;
    static private DeviceProfile m_DeviceProfile16;
    static private DeviceProfile m_DeviceProfile17;
    static private DeviceProfile m_DeviceProfile18;
    static private DeviceProfile m_DeviceProfile19;
    static private DeviceProfile m_DeviceProfile20;
    static private DeviceProfile m_DeviceProfile21;
    static private DeviceProfile m_DeviceProfile22;
    static private DeviceProfile m_DeviceProfile23;
    static private DeviceProfile m_DeviceProfile24;
    static private DeviceProfile m_DeviceProfile25;
    static private DeviceProfile m_DeviceProfile26;
    static private DeviceProfile m_DeviceProfile27;
    static private DeviceProfile m_DeviceProfile28;
    static private DeviceProfile m_DeviceProfile29;
    static private DeviceProfile m_DeviceProfile30;
    static private DeviceProfile m_DeviceProfile31;
    static private DeviceProfile m_DeviceProfile32;
    static private DeviceProfile m_DeviceProfile33;
    static private DeviceProfile m_DeviceProfile34;
    static private DeviceProfile m_DeviceProfile35;
    static private DeviceProfile m_DeviceProfile36;
    #endregion

    /// <summary>
    /// The runtime runs this once, before the first use of any member, so every profile exists
    /// before a getter or lookup can return it. If any call here throws, for example a resource
    /// text that is not a valid GUID in CreateDeviceInfo, the error surfaces as a
    /// TypeInitializationException and the class stays unusable for the rest of the process.
    /// </summary>
    static UsbDeviceCatalog()
    {
        // Profiles come in two shapes. A primary passes true, string.Empty and false after the
        // interface array. A companion passes false, then the same resource string as its own
        // first text argument, then true. Companions such as 2, 6, 9 and 12 reuse the first text
        // ID of their primary. Each statement stands alone, so the creation order here has no
        // effect on the results.
        m_DeviceProfile3 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100417634), StringResources.GetString(100417649), StringResources.GetString(100417920), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);
        // Profile 1 is one of the primaries that lists all five interfaces, including
        // GetInterfaceC. Profile 3, created just above, has no GetInterfaceC.
        m_DeviceProfile1 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100417947), StringResources.GetString(100417962), StringResources.GetString(100417977), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);
        m_DeviceProfile2 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100417947), StringResources.GetString(100417972), StringResources.GetString(100417977), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, false, StringResources.GetString(100417947), true);
        m_DeviceProfile4 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100417987), StringResources.GetString(100418002), StringResources.GetString(100418017), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);
        m_DeviceProfile5 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418044), StringResources.GetString(100417803), StringResources.GetString(100417818), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);
        // Companion of profile 5, since both share the first text ID. Unlike most companions, it
        // keeps GetInterfaceB in its interface list.
        m_DeviceProfile6 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418044), StringResources.GetString(100417813), StringResources.GetString(100417818), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, false, StringResources.GetString(100418044), true);
        m_DeviceProfile7 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100417828), StringResources.GetString(100417843), StringResources.GetString(100417858), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);
        m_DeviceProfile8 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100417885), StringResources.GetString(100417900), StringResources.GetString(100417858), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);
        m_DeviceProfile9 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100417885), StringResources.GetString(100417915), StringResources.GetString(100417977), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, false, StringResources.GetString(100417885), true);
        m_DeviceProfile11 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418186), StringResources.GetString(100418202), StringResources.GetString(100417920), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);
        m_DeviceProfile12 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418186), StringResources.GetString(100418217), StringResources.GetString(100417920), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, false, StringResources.GetString(100418186), true);
        // Profile 10 mixes the two shapes: it passes true and string.Empty like a primary but true
        // as the last argument, and its interface list omits GetInterfaceB as most companions do.
        // It has no partner sharing its first text ID.
        m_DeviceProfile10 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418232), StringResources.GetString(100418251), StringResources.GetString(100417920), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, true);
        m_DeviceProfile13 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418266), StringResources.GetString(100418282), StringResources.GetString(100417858), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);
        m_DeviceProfile14 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418266), StringResources.GetString(100418297), StringResources.GetString(100417858), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, false, StringResources.GetString(100418266), true);
        m_DeviceProfile15 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418056), StringResources.GetString(100418072), StringResources.GetString(100417977), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);
        m_DeviceProfile16 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418056), StringResources.GetString(100417972), StringResources.GetString(100417977), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, false, StringResources.GetString(100418056), true);
        m_DeviceProfile17 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418071), StringResources.GetString(100418087), StringResources.GetString(100418017), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);
        m_DeviceProfile18 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418102), StringResources.GetString(100418118), StringResources.GetString(100417818), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);
        m_DeviceProfile19 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418102), StringResources.GetString(100418133), StringResources.GetString(100417818), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, false, StringResources.GetString(100418102), true);
        m_DeviceProfile20 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418148), StringResources.GetString(100418163), StringResources.GetString(100418434), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);
        m_DeviceProfile21 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418148), StringResources.GetString(100418461), StringResources.GetString(100418434), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, false, StringResources.GetString(100418148), true);
        m_DeviceProfile22 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418476), StringResources.GetString(100418492), StringResources.GetString(100418434), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);
        m_DeviceProfile23 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418476), StringResources.GetString(100418507), StringResources.GetString(100418434), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, false, StringResources.GetString(100418476), true);
        m_DeviceProfile24 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418522), StringResources.GetString(100418538), StringResources.GetString(100417920), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);
        m_DeviceProfile25 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418522), StringResources.GetString(100418553), StringResources.GetString(100417920), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, false, StringResources.GetString(100418522), true);
        m_DeviceProfile26 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418312), StringResources.GetString(100418328), StringResources.GetString(100417977), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);
        m_DeviceProfile27 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418312), StringResources.GetString(100418327), StringResources.GetString(100417977), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, false, StringResources.GetString(100418312), true);
        m_DeviceProfile28 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418342), StringResources.GetString(100418356), StringResources.GetString(100417920), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);
        m_DeviceProfile29 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418342), StringResources.GetString(100418371), StringResources.GetString(100417920), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, false, StringResources.GetString(100418342), true);
        // The interfaces are listed in the order A, C, B, D, E, rather than A, B, C as in the
        // other five-interface profiles. The array reaches DeviceProfile in exactly this order.
        m_DeviceProfile30 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418386), StringResources.GetString(100418400), StringResources.GetString(100417977), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);
        m_DeviceProfile31 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418386), StringResources.GetString(100418431), StringResources.GetString(100417920), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceC(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, false, StringResources.GetString(100418386), true);
        m_DeviceProfile32 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418702), StringResources.GetString(100418706), StringResources.GetString(100417920), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);
        m_DeviceProfile33 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418721), StringResources.GetString(100418741), StringResources.GetString(100417977), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);
        m_DeviceProfile34 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418756), StringResources.GetString(100418792), StringResources.GetString(100418434), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);
        m_DeviceProfile35 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418756), StringResources.GetString(100418791), StringResources.GetString(100418434), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, false, StringResources.GetString(100418756), true);
        // Profile 36 reuses the first text ID of profiles 11 and 12 but is built in the primary
        // shape. It is not part of their pair in AreSameDeviceGroup and is not in m_DH500Devices.
        m_DeviceProfile36 = new DeviceProfile(CreateDeviceInfo(), StringResources.GetString(100418186), StringResources.GetString(100418806), StringResources.GetString(100417920), new InterfaceSpec[] { InterfaceFactory.GetInterfaceA(), InterfaceFactory.GetInterfaceB(), InterfaceFactory.GetInterfaceD(), InterfaceFactory.GetInterfaceE() }, true, string.Empty, false);

        // Only these nineteen profiles are searched by FindDeviceByKey and ContainsDeviceKey and
        // returned by the two sorted methods. Profiles 2, 8, 9, 10 and 24 to 36 can be reached
        // only through their getters. The listed order is just the starting order, because the
        // first GetSortedDevices call reorders this array.
        m_DH500Devices = new DeviceProfile[]
        {
            m_DeviceProfile3, m_DeviceProfile1, m_DeviceProfile4, m_DeviceProfile5, m_DeviceProfile6,
            m_DeviceProfile7, m_DeviceProfile11, m_DeviceProfile12, m_DeviceProfile13, m_DeviceProfile14,
            m_DeviceProfile15, m_DeviceProfile16, m_DeviceProfile17, m_DeviceProfile18, m_DeviceProfile19,
            m_DeviceProfile20, m_DeviceProfile21, m_DeviceProfile22, m_DeviceProfile23
        };
    }
    /// <summary>
    /// Sorts the catalog's own array in place on every call and returns that same reference, not a
    /// copy. A caller that writes to an element therefore replaces that entry for every later
    /// lookup. Array.Sort is not stable, so profiles that DeviceComparer rates as equal may change
    /// places between calls.
    /// </summary>
    public static DeviceProfile[] GetSortedDevices()
    {
        Array.Sort(m_DH500Devices, new DeviceComparer());
        return m_DH500Devices;
    }
    /// <summary>
    /// Filters the nineteen catalog profiles by IsAllowed in their current array order, then sorts
    /// only the new array, leaving m_DH500Devices untouched. When no profile is allowed, it returns
    /// an empty array, not null. Example: if only profiles 3 and 7 pass, the result has two
    /// elements in DeviceComparer order.
    /// </summary>
    public static DeviceProfile[] GetSortedMatchingDevices()
    {
        List<DeviceProfile> allowList = new List<DeviceProfile>();
        // The order of this scan depends on whether GetSortedDevices has already run, but that
        // does not matter because the result is sorted afterwards.
        foreach (DeviceProfile device in m_DH500Devices)
        {
            // IsAllowed is asked again on every call and nothing is cached, so the result reflects
            // what each profile reports at that moment.
            if (device.IsAllowed())
            {
                allowList.Add(device);
            }
        }
        // Copying to a fresh array keeps the sort below from touching the shared catalog order.
        DeviceProfile[] returnArray = allowList.ToArray();
        Array.Sort(returnArray, new DeviceComparer());
        return returnArray;
    }
    /// <summary>
    /// Each getter returns the single instance created in the static constructor, so repeated calls
    /// yield the same reference. The getters are the only way to reach profiles outside
    /// m_DH500Devices, and AreSameDeviceGroup reads keys through them.
    /// </summary>
    public static DeviceProfile GetDeviceProfile1() => m_DeviceProfile1;
    public static DeviceProfile GetDeviceProfile2() => m_DeviceProfile2;
    public static DeviceProfile GetDeviceProfile3() => m_DeviceProfile3;
    public static DeviceProfile GetDeviceProfile4() => m_DeviceProfile4;
    public static DeviceProfile GetDeviceProfile5() => m_DeviceProfile5;
    public static DeviceProfile GetDeviceProfile6() => m_DeviceProfile6;
    public static DeviceProfile GetDeviceProfile7() => m_DeviceProfile7;
    public static DeviceProfile GetDeviceProfile8() => m_DeviceProfile8;
    public static DeviceProfile GetDeviceProfile9() => m_DeviceProfile9;
    public static DeviceProfile GetDeviceProfile10() => m_DeviceProfile10;
    public static DeviceProfile GetDeviceProfile11() => m_DeviceProfile11;
    public static DeviceProfile GetDeviceProfile12() => m_DeviceProfile12;
    public static DeviceProfile GetDeviceProfile13() => m_DeviceProfile13;
    public static DeviceProfile GetDeviceProfile14() => m_DeviceProfile14;
    public static DeviceProfile GetDeviceProfile15() => m_DeviceProfile15;
    public static DeviceProfile GetDeviceProfile16() => m_DeviceProfile16;
    public static DeviceProfile GetDeviceProfile17() => m_DeviceProfile17;
    public static DeviceProfile GetDeviceProfile18() => m_DeviceProfile18;
    public static DeviceProfile GetDeviceProfile19() => m_DeviceProfile19;
    public static DeviceProfile GetDeviceProfile20() => m_DeviceProfile20;
    public static DeviceProfile GetDeviceProfile21() => m_DeviceProfile21;
    public static DeviceProfile GetDeviceProfile22() => m_DeviceProfile22;
    public static DeviceProfile GetDeviceProfile23() => m_DeviceProfile23;
    public static DeviceProfile GetDeviceProfile24() => m_DeviceProfile24;
    public static DeviceProfile GetDeviceProfile25() => m_DeviceProfile25;
    public static DeviceProfile GetDeviceProfile26() => m_DeviceProfile26;
    public static DeviceProfile GetDeviceProfile27() => m_DeviceProfile27;
    public static DeviceProfile GetDeviceProfile28() => m_DeviceProfile28;
    public static DeviceProfile GetDeviceProfile29() => m_DeviceProfile29;
    public static DeviceProfile GetDeviceProfile30() => m_DeviceProfile30;
    public static DeviceProfile GetDeviceProfile31() => m_DeviceProfile31;
    public static DeviceProfile GetDeviceProfile32() => m_DeviceProfile32;
    public static DeviceProfile GetDeviceProfile33() => m_DeviceProfile33;
    public static DeviceProfile GetDeviceProfile34() => m_DeviceProfile34;
    public static DeviceProfile GetDeviceProfile35() => m_DeviceProfile35;
    public static DeviceProfile GetDeviceProfile36() => m_DeviceProfile36;
    #region device info
    /// <summary>
    /// Every call returns a new DeviceInfo, so no two profiles are handed the same instance. Even
    /// so, all of them carry the same class GUID, interface class GUID and device ID, because these
    /// come from the same fixed resource IDs.
    /// </summary>
    public static DeviceInfo CreateDeviceInfo()
    {
        // new Guid(string) throws a FormatException when the resource text is not in a recognised
        // GUID format. Because the static constructor calls this method, such a failure prevents
        // the whole class from initializing.
        Guid classGuid = new Guid(StringResources.GetString(100418565));
        Guid interfaceClassGuid = new Guid(StringResources.GetString(100418610));
        DeviceInfo infoDH500 = new DeviceInfo();
        infoDH500.ClassGuid = classGuid;
        infoDH500.InterfaceClassGuid = interfaceClassGuid;
        // The device ID comes from one fixed resource, so every profile reports the same ID here,
        // and profiles differ only in their other constructor arguments.
        infoDH500.DeviceID = StringResources.GetString(100418671);
        return infoDH500;
    }
    #endregion

    #region internal functions

    /// <summary>
    /// Gets the defined device information.
    /// </summary>
    /// <param name="deviceName">Device name to get</param>
    /// <returns>Device info. null if the device is not defined.</returns>
    static internal DeviceProfile FindDeviceByKey(string deviceName)
    {
        // Goes through GetSortedDevices, so each lookup first re-sorts the shared array and then
        // scans it linearly. The comparison is string ==, which is ordinal and case-sensitive. If
        // two profiles report the same key, the one DeviceComparer places first is returned.
        foreach (DeviceProfile dInfo in GetSortedDevices())
        {
            if (dInfo.GetKey() == deviceName)
                return dInfo;
        }
        // Reached when none of the nineteen catalog profiles matches. This includes keys that
        // belong only to profiles held in fields outside the array, such as m_DeviceProfile24.
        return null;
    }
    /// <summary>
    /// Decides whether two keys name the same device, or belong to one of twelve fixed pairs. In
    /// each pair both profiles share their first text resource, and the second is the companion
    /// built with false and that text. The first pair that contains dev1 decides the answer, and if
    /// dev1 is in no pair the result is plain equality. Example: profile 11's key against profile
    /// 12's gives true, as does any key against itself. Profile 11's key against profile 13's gives
    /// false.
    /// </summary>
    static internal bool AreSameDeviceGroup(string dev1, string dev2)
    {
        // dev1 must not be null, because Equals is called on it. dev2 must also not be null in any
        // branch where dev1 matched a pair. In the final fallback, dev1.Equals(null) simply
        // returns false.
        if (dev1.Equals(GetDeviceProfile11().GetKey()) || dev1.Equals(GetDeviceProfile12().GetKey()))
        {
            return dev2.Equals(GetDeviceProfile11().GetKey()) || dev2.Equals(GetDeviceProfile12().GetKey());
        }
        // Keys are read through the getters, so pairs such as 24 and 25 are grouped here even
        // though those profiles are not in m_DH500Devices.
        if (dev1.Equals(GetDeviceProfile24().GetKey()) || dev1.Equals(GetDeviceProfile25().GetKey()))
        {
            return dev2.Equals(GetDeviceProfile24().GetKey()) || dev2.Equals(GetDeviceProfile25().GetKey());
        }
        if (dev1.Equals(GetDeviceProfile15().GetKey()) || dev1.Equals(GetDeviceProfile16().GetKey()))
        {
            return dev2.Equals(GetDeviceProfile15().GetKey()) || dev2.Equals(GetDeviceProfile16().GetKey());
        }
        if (dev1.Equals(GetDeviceProfile26().GetKey()) || dev1.Equals(GetDeviceProfile27().GetKey()))
        {
            return dev2.Equals(GetDeviceProfile26().GetKey()) || dev2.Equals(GetDeviceProfile27().GetKey());
        }
        if (dev1.Equals(GetDeviceProfile28().GetKey()) || dev1.Equals(GetDeviceProfile29().GetKey()))
        {
            return dev2.Equals(GetDeviceProfile28().GetKey()) || dev2.Equals(GetDeviceProfile29().GetKey());
        }
        if (dev1.Equals(GetDeviceProfile30().GetKey()) || dev1.Equals(GetDeviceProfile31().GetKey()))
        {
            return dev2.Equals(GetDeviceProfile30().GetKey()) || dev2.Equals(GetDeviceProfile31().GetKey());
        }
        if (dev1.Equals(GetDeviceProfile8().GetKey()) || dev1.Equals(GetDeviceProfile9().GetKey()))
        {
            return dev2.Equals(GetDeviceProfile8().GetKey()) || dev2.Equals(GetDeviceProfile9().GetKey());
        }
        if (dev1.Equals(GetDeviceProfile13().GetKey()) || dev1.Equals(GetDeviceProfile14().GetKey()))
        {
            return dev2.Equals(GetDeviceProfile13().GetKey()) || dev2.Equals(GetDeviceProfile14().GetKey());
        }
        if (dev1.Equals(GetDeviceProfile5().GetKey()) || dev1.Equals(GetDeviceProfile6().GetKey()))
        {
            return dev2.Equals(GetDeviceProfile5().GetKey()) || dev2.Equals(GetDeviceProfile6().GetKey());
        }
        if (dev1.Equals(GetDeviceProfile20().GetKey()) || dev1.Equals(GetDeviceProfile21().GetKey()))
        {
            return dev2.Equals(GetDeviceProfile20().GetKey()) || dev2.Equals(GetDeviceProfile21().GetKey());
        }
        if (dev1.Equals(GetDeviceProfile22().GetKey()) || dev1.Equals(GetDeviceProfile23().GetKey()))
        {
            return dev2.Equals(GetDeviceProfile22().GetKey()) || dev2.Equals(GetDeviceProfile23().GetKey());
        }
        if (dev1.Equals(GetDeviceProfile18().GetKey()) || dev1.Equals(GetDeviceProfile19().GetKey()))
        {
            return dev2.Equals(GetDeviceProfile18().GetKey()) || dev2.Equals(GetDeviceProfile19().GetKey());
        }
        // Reached only when dev1 belongs to none of the twelve pairs. String.Equals is ordinal, so
        // a key that differs only in letter case counts as a different device.
        return dev1.Equals(dev2);
    }
    /// <summary>
    /// Performs the same scan as FindDeviceByKey, including the in-place re-sort, but reports only
    /// whether a match exists. It returns true exactly when FindDeviceByKey would return a non-null
    /// profile for the same name.
    /// </summary>
    static internal bool ContainsDeviceKey(string deviceName)
    {
        foreach (DeviceProfile dInfo in GetSortedDevices())
        {
            if (dInfo.GetKey() == deviceName)
                return true;
        }
        return false;
    }
    #endregion
}
