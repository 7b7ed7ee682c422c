/*
 * Fills a DevExpress scheduler storage with currency holidays. Each currency becomes a resource,
 * and each of its holiday dates becomes an all-day appointment tied to that resource, with the
 * currency name as subject. One overload reads Currency elements from XML and another reads a
 * dictionary from currency name to date strings. GetTplusX in MDTScheduler later reads these
 * appointments and matches their resource ids against currency codes to skip holidays.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraScheduler;
using System.Xml;

namespace Brivalin.Plugin.Quariro.Utilities.Scheduler.Utils
{
    public class MDTHolidayLoader
    {
        public static ResourceBaseCollection CCYResourceCollection = new ResourceBaseCollection();

        public static void LoadHoliday(SchedulerStorage _SchStorage, string _HolidayXML)
        {
        }

        /// <summary>
        /// Expects Currency children that each have a Name attribute, an optional Label attribute,
        /// and child elements with a Date attribute. A Currency without Name throws out of the
        /// method, because that lookup sits outside any try.
        /// </summary>
        public static void LoadHoliday(SchedulerStorage _SchStorage, XmlNode _HolidayNode)
        {
            ///遍历currency节点

            XmlNodeList _CurrenyNodeList = _HolidayNode.SelectNodes("Currency");

            foreach (XmlNode _Currency in _CurrenyNodeList)
            {
                string _Name = _Currency.Attributes["Name"].InnerText;
                int _LabelID;

                // A missing or non-numeric Label attribute falls back to label id 4, so every
                // currency still gets a label.
                try
                {
                    _LabelID = Convert.ToInt32(_Currency.Attributes["Label"].InnerText);
                }
                catch
                {
                    _LabelID = 4;
                }

                // The currency name is passed as the resource id, which is the value GetTplusX
                // compares against the currency codes.
                Resource _CCYResource = _SchStorage.CreateResource(_Name);
                _SchStorage.Resources.Add(_CCYResource);

                ///遍历holiday节点

                foreach (XmlNode _Holiday in _Currency.ChildNodes)
                {
                    // A child that is not a usable holiday throws inside this try and is skipped
                    // while the loop goes on. This covers a text or comment node with no
                    // attributes, a missing Date, or a date not exactly in yyyyMMdd form.
                    try
                    {
                        DateTime _Date = DateTime.ParseExact(_Holiday.Attributes["Date"].InnerText, "yyyyMMdd", null);
                        Appointment _Appointment = _SchStorage.CreateAppointment(AppointmentType.Normal);
                        _Appointment.Start = _Date;
                        _Appointment.AllDay = true;
                        _Appointment.LabelId = _LabelID;
                        _Appointment.ResourceId = _CCYResource.Id;
                        _Appointment.Subject = _Name;
                        _SchStorage.Appointments.Add(_Appointment);
                    }
                    catch
                    {
                        
                    }
                    
                }
            }
        }

        /// <summary>
        /// Label ids are not read from the input here. They count up from 1 per currency in the
        /// order the dictionary enumerates, so the first currency gets 1 and the second gets 2.
        /// </summary>
        public static void LoadHoliday(SchedulerStorage _SchStorage, Dictionary<string, List<string>> _Holidays )
        {
            ///遍历holidays
            int _LabelID = 0;

            foreach (KeyValuePair<string, List<string>> _Holiday in _Holidays)
            {
                _LabelID++;

                string _Name = _Holiday.Key;
                Resource _CCYResource = _SchStorage.CreateResource(_Name);

                foreach (string _Date in _Holiday.Value)
                {
                    try
                    {
                        DateTime AA = DateTime.ParseExact(_Date, "yyyyMMdd", null);
                        Appointment _Appointment = _SchStorage.CreateAppointment(AppointmentType.Normal);
                        _Appointment.Start = AA;
                        _Appointment.AllDay = true;
                        _Appointment.LabelId = _LabelID;
                        _Appointment.ResourceId = _CCYResource.Id;
                        _Appointment.Subject = _Name;
                        _SchStorage.Appointments.Add(_Appointment);
                    }
                    catch
                    {
                    }
                }

                // The resource is added after its appointments, which only hold its Id, set above.
                _SchStorage.Resources.Add(_CCYResource);
                
            }
        }
    }
}
