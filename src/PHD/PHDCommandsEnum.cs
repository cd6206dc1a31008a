namespace PHD
{
    // these are all the commands we can send to PHD

    public enum PHDCommandsEnum : byte { 
        /// <summary>
        /// The first command is 1 and the rest count up by one, so MSG_MOVE5 is 13.
        /// </summary>
        MSG_PAUSE = 1, 
        MSG_RESUME, 
        /// <summary>
        /// Inserting or reordering members shifts every later byte sent as a command.
        /// </summary>
        MSG_MOVE1, 
        MSG_MOVE2, 
        MSG_MOVE3, 
        MSG_IMAGE, 
        MSG_GUIDE, 
        MSG_CAMCONNECT, 
        MSG_CAMDISCONNECT, 
        MSG_REQDIST, 
        MSG_REQFRAME, 
        MSG_MOVE4, 
        MSG_MOVE5 
    }

}
