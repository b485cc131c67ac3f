/*
 * Lets the user edit three after-heater setpoints (supply, extract and room), each with an on/off
 * switch and plus/minus steps, and writes all three back in one call. The constructor seeds the
 * bound L-prefixed values once from the base-class values. SetDepending then attaches handlers
 * that copy incoming setpoints into those base-class values and requests a one-time read of the
 * three parameters. The toggle and step commands change only the local L-prefixed state. Nothing
 * is written until SetAfterheater runs, which sends 0 for any switched-off setpoint and then
 * closes the view model.
 */
namespace Valbetra.Uvc.Mobile.ViewModels
{
    using System.Collections.Generic;
    using Acr.UserDialogs;
    using Model;
    using MvvmCross.Core.ViewModels;
    using Rtdb.Models;
    using Rtdb;
 

    internal class AfterHeaterViewModel : BaseViewModel
    {
        #region Fields

        /// <summary>
        /// Switch states behind the L-prefixed booleans. False means the matching setpoint is off,
        /// its steppers ignore taps, and 0 is written for it on save.
        /// </summary>
        private bool isSupplyTemperature = false;
        private bool isExtractTemperature = false;
        private bool isRoomTemperature = false;

        #endregion

        #region Private

        /// <summary>
        /// Flipping always changes the value, so the setter's equality guard always lets both the
        /// flag and the image notifications through.
        /// </summary>
        private void SupplyOnOff()
        {
            LIsSupplyTemperature = !LIsSupplyTemperature;
        }

        private void ExtractOnOff()
        {
            LIsExtractTemperature = !LIsExtractTemperature;
        }

        private void RoomOnOff()
        {
            LIsRoomTemperature = !LIsRoomTemperature;
        }

        #endregion

        #region Public

        /// <summary>
        /// Each read builds a new command wrapping the action, and the same holds for every command
        /// property in this class.
        /// </summary>
        public MvxCommand OnOffSupply
        {
            get { return new MvxCommand(() => { SupplyOnOff(); }); }
        }

        public MvxCommand OnOffExtract
        {
            get { return new MvxCommand(() => { ExtractOnOff(); }); }
        }

        public MvxCommand OnOffRoom
        {
            get { return new MvxCommand(() => { RoomOnOff(); }); }
        }


        /// <summary>
        /// Backing values for the steppers. The constructor overwrites these starting numbers
        /// straight away from the base-class values.
        /// </summary>
        private int supplyTemperature = 10;
        private int extractTemperature = 15;
        private int roomTemperature = 15;

     
        /// <summary>
        /// Copies the base-class setpoints and switch states into the bound local properties before
        /// subscribing, so the first screen shows what the base class holds at construction. The
        /// handlers attached afterwards write to the base-class properties, and nothing in this
        /// class copies those into the local ones again.
        /// </summary>
        public AfterHeaterViewModel(IUserDialogs userDialogs) : base(userDialogs)
        {
            LSupplyTemperature = SupplyTemperature;
            LExtractTemperature = ExtractTemperature;
            LRoomTemperature = RoomTemperature;

            LIsSupplyTemperature = IsSupplyTemperature;
            LIsExtractTemperature = IsExtractTemperature;
            LIsRoomTemperature = IsRoomTemperature;
            SetDepending(dataManager);
        }

        public MvxCommand OnTapSupplyMinus
        {
            get { return new MvxCommand(() => { OnTapMinusSupply(); }); }
        }

        public MvxCommand OnTapSupplyPlus
        {
            get { return new MvxCommand(() => { OnTapPlusSupply(); }); }
        }

        public MvxCommand OnTapExtractMinus
        {
            get { return new MvxCommand(() => { OnTapMinusExtract(); }); }
        }

        public MvxCommand OnTapExtractPlus
        {
            get { return new MvxCommand(() => { OnTapPlusExtract(); }); }
        }

        public MvxCommand OnTapRoomMinus
        {
            get { return new MvxCommand(() => { OnTapMinusRoom(); }); }
        }

        public MvxCommand OnTapRoomPlus
        {
            get { return new MvxCommand(() => { OnTapPlusRoom(); }); }
        }

        /// <summary>
        /// Steps supply down by one only while its switch is on, stopping at 10: from 11 a tap
        /// gives 10, and from 10 the value stays at 10. The bound is checked only here, so a larger
        /// starting value still steps down normally.
        /// </summary>
        private void OnTapMinusSupply()
        {
            if (!LIsSupplyTemperature)
                return;
            
            if (LSupplyTemperature > 10)
                LSupplyTemperature--;
        }

        /// <summary>
        /// Upper stop for supply is 30: from 29 a tap gives 30, and a further tap changes nothing.
        /// While the switch is off, the tap is ignored.
        /// </summary>
        private void OnTapPlusSupply()
        {
            if (!LIsSupplyTemperature)
                return;
            
            if (LSupplyTemperature < 30)
                LSupplyTemperature++;
        }

        /// <summary>
        /// Extract and room both use the range 15 to 30 with the same switch guard as supply, whose
        /// lower stop is 10 instead.
        /// </summary>
        private void OnTapMinusExtract()
        {
            if (!LIsExtractTemperature)
                return;

            if (LExtractTemperature > 15)
                LExtractTemperature--;
        }

        private void OnTapPlusExtract()
        {
            if (!LIsExtractTemperature)
                return;

            if (LExtractTemperature < 30)
                LExtractTemperature++;
        }

        /// <summary>
        /// The same 15 to 30 steps as extract, applied to the room setpoint.
        /// </summary>
        private void OnTapMinusRoom()
        {
            if (!LIsRoomTemperature)
                return;

            if (LRoomTemperature > 15)
                LRoomTemperature--;
        }

        private void OnTapPlusRoom()
        {
            if (!LIsRoomTemperature)
                return;
            
            if (LRoomTemperature < 30)
                LRoomTemperature++;
        }

        /// <summary>
        /// Raises for both the number and its formatted text with no equality check, so every
        /// assignment refreshes the label even when the value is the same.
        /// </summary>
        public int LSupplyTemperature
        {
            get { return supplyTemperature; }
            set
            {
                supplyTemperature = value;
                RaisePropertyChanged(() => LSupplyTemperature);
                RaisePropertyChanged(() => StrSupplyTemperature);
            }
        }

        public int LExtractTemperature
        {
            get { return extractTemperature; }
            set
            {
                extractTemperature = value;
                RaisePropertyChanged(() => LExtractTemperature);
                RaisePropertyChanged(() => StrExtractTemperature);
            }
        }

        public int LRoomTemperature
        {
            get { return roomTemperature; }
            set
            {
                roomTemperature = value;
                RaisePropertyChanged(() => LRoomTemperature);
                RaisePropertyChanged(() => StrRoomTemperature);
            }
        }

        /// <summary>
        /// A custom numeric format in which the zero is the digit placeholder and the rest is
        /// copied literally, so 21 becomes "21°C".
        /// </summary>
        private const string DegreeFormat = "0°C";

        public string StrSupplyTemperature
        {
            get { return LSupplyTemperature.ToString(DegreeFormat); }
        }

        public string StrExtractTemperature
        {
            get { return LExtractTemperature.ToString(DegreeFormat); }
        }

        public string StrRoomTemperature
        {
            get { return LRoomTemperature.ToString(DegreeFormat); }
        }

        /// <summary>
        /// Raises only when the value actually changes, and then also refreshes the image name that
        /// is derived from this flag.
        /// </summary>
        public bool LIsSupplyTemperature
        {
            get { return isSupplyTemperature; }
            set
            {
                if (isSupplyTemperature != value)
                {
                    isSupplyTemperature = value;
                    RaisePropertyChanged(() => LIsSupplyTemperature);
                    RaisePropertyChanged(() => ImageSupply);
                }
            }
        }

        public bool LIsExtractTemperature
        {
            get { return isExtractTemperature; }
            set
            {
                if (isExtractTemperature != value)
                {
                    isExtractTemperature = value;
                    RaisePropertyChanged(() => LIsExtractTemperature);
                    RaisePropertyChanged(() => ImageExtract);
                }
            }
        }

        public bool LIsRoomTemperature
        {
            get { return isRoomTemperature; }
            set
            {
                if (isRoomTemperature != value)
                {
                    isRoomTemperature = value;
                    RaisePropertyChanged(() => LIsRoomTemperature);
                    RaisePropertyChanged(() => ImageRoom);
                }
            }
        }

        /// <summary>
        /// Image file name for the supply switch, chosen only from the flag, so its notification
        /// comes from the flag's setter.
        /// </summary>
        public string ImageSupply
        {
            get
            {
                if (!LIsSupplyTemperature)
                    return "round_off.png";

                return "round_on.png";
            }
        }

        public string ImageExtract
        {
            get
            {
                if (!LIsExtractTemperature)
                    return "round_off.png";

                return "round_on.png";
            }
        }

        public string ImageRoom
        {
            get
            {
                if (!LIsRoomTemperature)
                    return "round_off.png";

                return "round_on.png";
            }
        }
        
        /// <summary>
        /// Each setpoint handler treats 0 as switched off and leaves the last stored temperature
        /// untouched. Any other value switches the setpoint on and stores it. For example, a supply
        /// reading of 22 sets IsSupplyTemperature true and SupplyTemperature to 22, and a later 0
        /// only clears the flag, keeping 22.
        /// </summary>
        public void SetDepending(DataManager dataManager)
        {
            IntRtdbDataHandler supplyTemp = dataManager.AfterHeaterT2Setpoint;
            supplyTemp.Changed += () =>
            {
                if (supplyTemp.Value == 0)
                {
                    IsSupplyTemperature = false;
                }
                else
                {
                    IsSupplyTemperature = true;
                    SupplyTemperature = supplyTemp.Value;
                }
            };

            IntRtdbDataHandler extractTemp = dataManager.AfterHeaterT3Setpoint;
            extractTemp.Changed += () =>
            {
                if (extractTemp.Value == 0)
                {
                    IsExtractTemperature = false;
                }
                else
                {
                    IsExtractTemperature = true;
                    ExtractTemperature = extractTemp.Value;
                }
            };

            IntRtdbDataHandler roomTemp = dataManager.AfterHeaterT5Setpoint;
            roomTemp.Changed += () =>
            {
                if (roomTemp.Value == 0)
                {
                    IsRoomTemperature = false;
                }
                else
                {
                    IsRoomTemperature = true;
                    RoomTemperature = roomTemp.Value;
                }
            };

            // Keeps the after-heater availability flag in step with whether the reported component
            // set includes an after-heater.
            dataManager.Hac1Components.Changed += () =>
            {
                IsAfterheatActive = dataManager.Hac1Components.CheckComponent(Components.AfterHeater);
            };

            // The handlers are attached before the one-time read is requested, so a Changed raised
            // by that read is not missed.
            ParamsOnceRead(GetDependencies());
        }

        /// <summary>
        /// The same three parameters that SetAfterheater writes: OAT4 takes supply, OAT3 takes
        /// extract and OAT2 takes room.
        /// </summary>
        public IEnumerable<ParameterNames> GetDependencies()
        {
            return new[]
            {
                ParameterNames.CTN0_OAT4_D500,
                ParameterNames.CTN0_OAT3_D500,
                ParameterNames.CTN0_OAT2_D500
            };
        }

        public MvxCommand SetAfterheaterCommand {
            get { return new MvxCommand(() => { SetAfterheater(); }); }
        }

        /// <summary>
        /// Builds each setpoint from its switch, using the local temperature when on and 0 when
        /// off. With supply on at 22, extract off and room on at 18, it writes 22, 0 and 18 in one
        /// ParamsWrite call, each converted to raw form, then closes this view model.
        /// </summary>
        public void SetAfterheater()
        {
            int supplySetpoint = 0;
            if (LIsSupplyTemperature)
                supplySetpoint = LSupplyTemperature;

            int extractSetpoint = 0;
            if (LIsExtractTemperature)
                extractSetpoint = LExtractTemperature;

            int roomSetpoint = 0;
            if (LIsRoomTemperature)
                roomSetpoint = LRoomTemperature;

            //при любом раскладе сохраняем - если выключено надо пискать в 0.
            ParamsWrite(new ParameterRawData(ParameterNames.CTN0_OAT4_D500, RtdbDataConverter.ToRaw(supplySetpoint)),
                    new ParameterRawData(ParameterNames.CTN0_OAT3_D500, RtdbDataConverter.ToRaw(extractSetpoint)),
                    new ParameterRawData(ParameterNames.CTN0_OAT2_D500, RtdbDataConverter.ToRaw(roomSetpoint))
                );

            Close(this);
        }

        #endregion
    }
}
