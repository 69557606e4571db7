using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

/// <summary>
/// 与所连接的 DH500 设备之间的链路，按连接选项（启用、超时）工作。
/// </summary>
internal sealed class DeviceSource
{
    // 本次运行中链路上的全部交换
    private static readonly List<string> exchanges = new List<string>();

    private readonly ConnectionOptions options;
    private readonly Dh500Device device;

    public DeviceSource(ConnectionOptions options)
        : this(options, new Dh500Device(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DH500.dev")))
    {
    }

    public DeviceSource(ConnectionOptions options, Dh500Device device)
    {
        this.options = options;
        this.device = device;
    }

    /// <summary>
    /// 获取所连接的设备；链路关闭时抛出异常。
    /// </summary>
    public Dh500Device GetDevice()
    {
        if (!this.options.GetEnabled())
        {
            throw new InvalidOperationException("The link is switched off.");
        }
        return this.device;
    }

    /// <summary>
    /// 向设备发出一个请求，在超时之内等待其应答，并记入交换记录。
    /// </summary>
    public T Exchange<T>(string request, Func<Dh500Device, T> call)
    {
        Dh500Device target = this.GetDevice();
        Task<T> task = Task.Run(() => call(target));
        bool answered = false;
        try
        {
            answered = task.Wait(this.options.GetTimeout());
        }
        finally
        {
            string reply = answered ? (task.Result is ICollection ? ((ICollection)task.Result).Count + " items" : Convert.ToString(task.Result)) : task.IsFaulted ? task.Exception.InnerException.Message : "timeout";
            lock (exchanges)
            {
                exchanges.Add(DateTime.Now.ToString("HH:mm:ss.fff") + "  " + request + " -> " + reply);
            }
        }
        if (!answered)
        {
            throw new TimeoutException(request);
        }
        return task.Result;
    }

    /// <summary>
    /// 获取本次运行中链路上的全部交换。
    /// </summary>
    public static string[] GetExchanges()
    {
        lock (exchanges)
        {
            return exchanges.ToArray();
        }
    }
}
