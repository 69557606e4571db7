using System;
using System.Collections.Generic;

namespace BFDX.IO.USB
{
    /// <summary>
    /// USB 设备的识别信息。
    /// </summary>
    public sealed class DeviceInfo
    {
        public Guid ClassGuid { get; set; }

        public Guid InterfaceClassGuid { get; set; }

        public string DeviceID { get; set; }
    }

    /// <summary>
    /// 设备目录中的一个机型。
    /// </summary>
    public sealed class DeviceProfile
    {
        private readonly DeviceInfo info;
        private readonly string family;
        private readonly string model;
        private readonly string category;
        private readonly InterfaceSpec[] interfaces;
        private readonly bool allowed;
        private readonly string parentFamily;
        private readonly bool isSubModel;

        public DeviceProfile(DeviceInfo info, string family, string model, string category, InterfaceSpec[] interfaces, bool allowed, string parentFamily, bool isSubModel)
        {
            this.info = info;
            this.family = family;
            this.model = model;
            this.category = category;
            this.interfaces = interfaces;
            this.allowed = allowed;
            this.parentFamily = parentFamily;
            this.isSubModel = isSubModel;
        }

        /// <summary>
        /// 机型的唯一键：系列加型号。
        /// </summary>
        public string GetKey()
        {
            return this.family + this.model;
        }

        public bool IsAllowed()
        {
            return this.allowed;
        }

        /// <summary>
        /// 键的显示文本：键和类别。
        /// </summary>
        public string GetKeyText()
        {
            return this.GetKey() + " " + this.category;
        }
    }

    /// <summary>
    /// 按唯一键排列机型。
    /// </summary>
    public sealed class DeviceComparer : IComparer<DeviceProfile>
    {
        public int Compare(DeviceProfile x, DeviceProfile y)
        {
            return string.CompareOrdinal(x.GetKey(), y.GetKey());
        }
    }

    public static class InterfaceFactory
    {
        private static readonly InterfaceSpec interfaceA = new InterfaceSpec();
        private static readonly InterfaceSpec interfaceB = new InterfaceSpec();
        private static readonly InterfaceSpec interfaceC = new InterfaceSpec();
        private static readonly InterfaceSpec interfaceD = new InterfaceSpec();
        private static readonly InterfaceSpec interfaceE = new InterfaceSpec();

        public static InterfaceSpec GetInterfaceA() { return interfaceA; }
        public static InterfaceSpec GetInterfaceB() { return interfaceB; }
        public static InterfaceSpec GetInterfaceC() { return interfaceC; }
        public static InterfaceSpec GetInterfaceD() { return interfaceD; }
        public static InterfaceSpec GetInterfaceE() { return interfaceE; }
    }
}

/// <summary>
/// 设备的一种接口规格。
/// </summary>
public sealed class InterfaceSpec
{
}
