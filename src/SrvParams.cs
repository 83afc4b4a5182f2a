/*
 * Supplies the shared WCF service name and binding. Each read of SrvBinding builds a new
 * NetTcpBinding with transport security and all message and buffer quotas at int.MaxValue. It has
 * one-minute open and close timeouts, 60 connections and a listen backlog of 60.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel;

namespace SharedNetExam
{
    /// <summary>
    /// Класс сообщающий параметры сервиса
    /// </summary>
    public static class SrvParams
    {
        /// <summary>
        /// Настройки сервиса.
        /// </summary>
        public static Binding SrvBinding
        {
            get
            {
                NetTcpBinding tcpBind = new NetTcpBinding();
                tcpBind.ReaderQuotas.MaxArrayLength = int.MaxValue;
                tcpBind.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                tcpBind.MaxBufferPoolSize = int.MaxValue;
                tcpBind.MaxBufferSize = int.MaxValue;
                tcpBind.MaxReceivedMessageSize = int.MaxValue;
                tcpBind.Security.Mode = SecurityMode.Transport;
                // With ReceiveTimeout at TimeSpan.MaxValue, an idle session is not closed for lack
                // of incoming messages.
                tcpBind.ReceiveTimeout = TimeSpan.MaxValue;
                tcpBind.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
                tcpBind.OpenTimeout = TimeSpan.FromMinutes(1);
                tcpBind.CloseTimeout = TimeSpan.FromMinutes(1);
                tcpBind.MaxConnections = 60;
                tcpBind.ListenBacklog = 60;
                // This assignment is process-wide rather than part of the binding, and it is
                // repeated on every read of SrvBinding.
                System.Net.ServicePointManager.DefaultConnectionLimit = 60;
                return tcpBind;
            }
        }

        /// <summary>
        /// Название сервиса.
        /// </summary>
        public static string SrvName
        {
            get
            {
                return "NetExamService";
            }
        }
    }
}
