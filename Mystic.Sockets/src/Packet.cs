/*
 * Builds, serializes and parses text messages made of five string fields: ID, Source, Command,
 * Channel and Parameters. ToString joins the fields with a primary separator, and the raw-data
 * constructor splits them back apart in the same order. The Parameters field can carry several
 * values, joined and split with a second separator by BuildParameters and Params.
 */
using Mystic.Sockets.Interfaces;
using System;
using System.Collections.Generic;
using Mystic.Utility;

namespace Mystic.Sockets
{
	public class Packet : IPacket
	{
        /// <summary>
        /// Character codes passed to Tools.Chr; char.Parse throws unless the result is exactly one
        /// character.
        /// </summary>
        protected const int PrimarySeparator = 177;
        protected const int ParameterSeparator = 247;
        private String id;
        private String source;
        private String command;
        private String channel;
        private String parameters;

        public String ID
        {
            get { return id; }
            set { id = value; }
        }

        public String Source
        {
            get { return source; }
            set { source = value; }
        }
        public String Command
        {
            get { return command; }
            set { command = value; }
        }

        public String Channel
        {
            get { return channel; }
            set { channel = value; }
        }

        public String Parameters
        {
            get { return parameters; }
            set { parameters = value;}
        }
        public Packet()
        {
        }
        public Packet(String Command, String Source = "", String Parameters = "", String Channel = "")
        {
            // New packets always start with ID "1".
            ID = "1";
            this.Command = Command;
            this.Source = Source;
            this.Parameters = Parameters;
            this.Channel = Channel;
        }

        public Packet(String Command, String Source = "", String Parameters = "")
        {
            ID = "1";
            this.Source = Source;
            this.Command = Command;
            this.Parameters = Parameters;
            this.Channel = this.Channel;
        }
        public Packet(String RawData)
        {
            try
            {
                // Split results map by position, so the field order must match ToString. Any
                // exception, such as too few parts, is swallowed. Fields set before the failure
                // keep their values, and the rest stay null.
                String[] RawParts = RawData.Split( char.Parse(Tools.Chr(PrimarySeparator)));
                ID = RawParts[0];
                Source = RawParts[1];
                Command = RawParts[2];
                Channel = RawParts[3];
                Parameters = RawParts[4];
            }
            catch (Exception)
            {
            }
        }

        public virtual void BuildParameters(params String[] parameters)
        {
            // A value that itself contains the parameter separator will later split into extra
            // entries.
            Parameters = String.Join(Tools.Chr(ParameterSeparator), parameters);
        }
        public virtual List<String> Params()
        {
            // Returns null rather than an empty list when Parameters is blank. Otherwise,
            // BuildParameters("x","y") followed by Params() gives ["x","y"].
            if (Parameters.Trim().Length == 0) return null;
            return new List<String>(Parameters.Split(char.Parse(Tools.Chr(ParameterSeparator))));
        }


        public override String ToString()
        {
            // Each field, including the last, is followed by the separator. With separator S,
            // fields 1, a, b, empty and p give "1SaSbSSpS", which splits into six parts; the
            // raw-data constructor reads only the first five.
            return ID + char.Parse(Tools.Chr( PrimarySeparator)) + Source + char.Parse(Tools.Chr(PrimarySeparator)) + Command + char.Parse(Tools.Chr(PrimarySeparator)) + Channel + char.Parse(Tools.Chr(PrimarySeparator)) + Parameters + char.Parse(Tools.Chr(PrimarySeparator));
        }
	}
}
