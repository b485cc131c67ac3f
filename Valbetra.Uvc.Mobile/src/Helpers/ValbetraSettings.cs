/*
 * Stores the list of known devices as one JSON string under "ListOfDevices" in the injected
 * ISettings, and also stores the IP scan range. ListofDevices caches the last list read. Each
 * record method first calls CheckRecord, which reloads that cache from storage, so the index it
 * returns matches what is stored. Methods that change the list write the whole list back as JSON.
 */
using System.Collections.Generic;
using Valbetra.Uvc.Mobile.ViewModels;
using Newtonsoft.Json;
using Plugin.Settings.Abstractions;

namespace Valbetra.Uvc.Mobile.Helpers
{
    public class ValbetraSettings
    {
        private ISettings _settings;

        /// <summary>
        /// The cache that GetListOfDevices hands out as the same instance, so a caller's changes to
        /// it show up here until the next reload.
        /// </summary>
        private List<UserDeviceListItemViewModel> ListofDevices;

        public ValbetraSettings(ISettings settings)
        {
            _settings = settings;
        }


        public List<UserDeviceListItemViewModel> GetListOfDevices()
        {
            // When nothing is stored, the cache keeps its previous contents; it is never cleared
            // here.
            var jsonString = _settings.GetValueOrDefault("ListOfDevices", null as string);

            if (jsonString != null)
            {
                ListofDevices = JsonConvert.DeserializeObject<List<UserDeviceListItemViewModel>>(jsonString);
            }

            // A stored JSON "null", or a first call with no data, ends as a new empty list rather
            // than null.
            if (ListofDevices == null)
            {
                ListofDevices = new List<UserDeviceListItemViewModel>();
            }

            return ListofDevices;
        }

        public void SetListOfDevices(List<UserDeviceListItemViewModel> list)
        {
            _settings.AddOrUpdateValue("ListOfDevices", JsonConvert.SerializeObject(list));
            //refresh the list
            GetListOfDevices();
        }

        public int CheckRecord(string address)
        {
            //refresh the list to have the current records
            GetListOfDevices();
            // Addresses are the record key: the first match's index is returned, or -1 when none
            // match.
            return ListofDevices.FindIndex(x => x.Address == address);
        }

        public void AddRecord(UserDeviceListItemViewModel model)
        {
            // Works as an upsert: a new address is appended, and an existing one is replaced in
            // place.
            var index = CheckRecord(model.Address);
            if (index == -1)
            {
                ListofDevices.Add(model);
            }
            else
            {
                ListofDevices[index] = model;
            }

            _settings.AddOrUpdateValue("ListOfDevices", JsonConvert.SerializeObject(ListofDevices));
        }

        public UserDeviceListItemViewModel GetRecord(string address)
        {
            var index = CheckRecord(address);
            if (index == -1)
            {
                return null;
            }

            return ListofDevices[index];
        }

        public void DelRecord(UserDeviceListItemViewModel model)
        {
            var index = CheckRecord(model.Address);
            // An unknown address returns without writing, so storage is only rewritten when a
            // record is removed.
            if (index == -1) return;

            ListofDevices.RemoveAt(index);

            _settings.AddOrUpdateValue("ListOfDevices", JsonConvert.SerializeObject(ListofDevices));
        }


        /// <summary>
        /// The prefix, start and end are stored and read separately with no check that start is at
        /// most end. Defaults apply until each is set, giving "192.168.1." with 1 to 255.
        /// </summary>
        public string GetIPRange()
        {
            return _settings.GetValueOrDefault("IPRange", "192.168.1.");
        }

        public int GetIPRangeStart()
        {
            return _settings.GetValueOrDefault("IPRange_start", 1);
        }

        public int GetIPRangeEnd()
        {
            return _settings.GetValueOrDefault("IPRange_end", 255);
        }

        public void SetIPRange(string value)
        {
            _settings.AddOrUpdateValue("IPRange", value);
        }

        public void SetIPRangeStart(int value)
        {
            _settings.AddOrUpdateValue("IPRange_start", value);
        }

        public void SetIPRangeEnd(int value)
        {
            _settings.AddOrUpdateValue("IPRange_end", value);
        }
    }
}
