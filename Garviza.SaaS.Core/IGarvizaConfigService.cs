using SolmeTix;
using System;

namespace Garviza.SaaS.Core
{
    /// <summary>
    /// App-wide configuration; most values are read-only, but prices, chat bot and phone editing
    /// have setters.
    /// </summary>
    public interface IGarvizaConfigService
    {
        /// <summary>
        /// Uri по умолчанию
        /// </summary>
        Uri DefaultServerURL { get; }

        /// <summary>
        /// Основной Uri. Используется для разделения аналитики
        /// </summary>
        Uri MainURLForAnalytic { get; }

        /// <summary>
        /// Координаты карты по умолчанию
        /// </summary>
        Location DefaultLocation { get; }

        /// <summary>
        /// Название приложения (с пробелами)
        /// </summary>
        string AppName { get; }

        /// <summary>
        /// Версия приложения
        /// </summary>
        string AppVersion { get; }
        
        /// <summary>
        /// Ключ Appcenter для iOS
        /// </summary>
        string AppCenterIOS { get; }
        
        /// <summary>
        /// Ключ Appcenter для Android
        /// </summary>
        string AppCenterAndroid { get; }
        
        /// <summary>
        /// URL Trueconf сервера по умолчанию
        /// </summary>
        string TrueconfDefaultServer { get; }

        /// <summary>
        /// Отображать цену консультации (подразумевает под собой в основном назначенный на запись прием)
        /// <para/>
        /// Отображается на экране <c>ServicesPage</c>
        /// </summary>
        string PriceAppointment { get; set; }

        /// <summary>
        /// Отображать цену консультации по принципу "Спросите"
        /// <para/>
        /// Отображается на экране <c>ServicesPage</c>
        /// </summary>
        string PriceJustAsk { get; set; }
        
        /// <summary>
        /// Отображать цену консультации с видеозвонком (услуга запущеная с помощью сервиса 'Консультация')
        /// <para/>
        /// Отображается на экране <c>ServicesPage</c>
        /// </summary>
        string PriceGarviza { get; set; }
        
        /// <summary>
        /// Имя чат-бота, который будет отображаться в списке чатов
        /// </summary>
        string ChatBotName { get; set; }
        
        /// <summary>
        /// Url представление чат-бота, открывается в отдельном браузере на экране Чата
        /// </summary>
        string ChatBotURL { get; set; }

        /// <summary>
        /// Название вкладки с элементами здоровья во вью приемов и во вью пациентов
        /// </summary>
        string HealthMeasuresTabTitle { get; }

        /// <summary>
        /// Текст для отображения в случае, если в конкретной вкладке нет элементов
        /// </summary>
        string HealthMeasureEmptyViewText { get; }

        /// <summary>
        /// При false запрещяет редактировать номер в личных данных
        /// </summary>
        bool PhoneEditEnabled { get; set; }

        /// <summary>
        /// При true приложение будет открывать стартовую (MainPage) при выходе из аккаунта
        /// </summary>
        bool MainPageAsMain { get; }

        /// <summary>
        /// Используется для формирования имени файлов при сохранениях данных во время записи на прием
        /// </summary>
        string AppNameTranslit { get; }

        /// <summary>
        /// При TRUE скрывает кнопки услуг на любой MainPage
        /// </summary>
        bool HideOpenServicesButtonOnMainPage { get; }


        /// <summary>
        /// Если 'false', то запрет на редактирование шкалы допустимых значений в карточках элементов здоровья
        /// </summary>
        bool MetricsLimitsEditable { get; }

        /// <summary>
        /// Cache location, kept separate from the database path below.
        /// </summary>
        string CachePath { get; }

        /// <summary>
        /// Путь до базы данных мобильного приложения
        /// </summary>
        string DbPath { get; }

        /// <summary>
        /// Если 'true', то на экранах записи на прием доступны только специалисты определенного учреждения
        /// </summary>
        bool DaldenorStayHomeOnly { get; }
    }
}
