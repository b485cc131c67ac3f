namespace Valbetra.Uvc.Mobile.Connection.Protocol.Transports
{
    /// <summary>
    /// Обработчик получения пакета
    /// </summary>
    /// <param name="sender">объект общения</param>
    /// <param name="args">параметры пакета</param>
    public delegate void PackageReceivedEventHandler(object sender, PackageRecievedEventArgs args);
    
    /// <summary>
    /// Транспорт передачи данных
    /// </summary>
    public interface ITransport
    {
        /// <summary>
        /// Флаг "подключен"
        /// </summary>
        bool IsConnected { get; }
        
        /// <summary>
        /// получить/задать таймаут приема
        /// </summary>
        int ReceiveTimeout { get; set; }
        
        /// <summary>
        /// Получить/дать таймаут посылки
        /// </summary>
        int SendTimeout { get; set; }

        /// <summary>
        /// Подключиться к объекту
        /// </summary>
        bool Connect();

        /// <summary>
        /// Отправить данные
        /// </summary>
        /// <param name="data">данные</param>
        /// <param name="retries">кол-во отпрпвок</param>
        /// <returns></returns>
        byte[] Send(byte[] data, int retries);

        /// <summary>
        /// Прием массива байтов
        /// </summary>
        /// <returns>массив байтов</returns>
        byte[] Receive();

        /// <summary>
        /// очистить
        /// </summary>
        void ForceReset();
        
        /// <summary>
        /// Отключиться
        /// </summary>
        void Disconnect();
        
        /// <summary>
        /// очистить прием и посылку
        /// </summary>
        void Flush();
    }
}
