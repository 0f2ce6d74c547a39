/*
 * Asks the server to raffle a weapon and unpacks the reply into client weapons and skills.
 * RaffleWeapon copies its four arguments into the request and sends it. OnRaffleWeapon converts
 * each Equipment entry into a Weapon and each protocol Skill into a client Skill. It then reports
 * both lists with the currency type, money delta, result code and echoed callback.
 */
using System.Collections.Generic;

namespace WeldaNix.ClientHelper
{
    class RaffleWeaponHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public RaffleWeaponHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool RaffleWeapon(int id, int raffleType, int level, int callback)
        {
            com.weldanix.corgi.protocol.RaffleWeaponReq request = new com.weldanix.corgi.protocol.RaffleWeaponReq();
            request.raffleType = raffleType;
            request.callback = callback;
            request.level = level;
            request.id = id;
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_RAFFLE_WEAPON_REQ);
        }

        public HandlerAction OnRaffleWeapon(Message message)
        {
            // The cast throws InvalidCastException if the dispatched message does not carry a
            // RaffleWeaponRes.
            com.weldanix.corgi.protocol.RaffleWeaponRes response = (com.weldanix.corgi.protocol.RaffleWeaponRes)message.Protocol;

            List<WeldaNix.ClientClass.Weapon> weapons = new List<WeldaNix.ClientClass.Weapon>();

            // Entries are converted one to one, in the order the reply lists them.
            foreach (com.weldanix.corgi.protocol.Equipment item in response.weapons)
            {
                WeldaNix.ClientClass.Weapon weapon = new WeldaNix.ClientClass.Weapon();
                weapon.fromProtobufClass(item);
                weapons.Add(weapon);
            }

            List<WeldaNix.ClientClass.Skill> skills = new List<WeldaNix.ClientClass.Skill>();

            foreach (com.weldanix.corgi.protocol.Skill item in response.skill)
            {
                WeldaNix.ClientClass.Skill skill = new WeldaNix.ClientClass.Skill();
                skill.fromProtobufClass(item);
                skills.Add(skill);
            }

            // The currency type and money delta are passed through unchanged, and nothing here
            // applies them to a local balance.
            clientHelper.OnRaffleWeapon(response.result, weapons, skills, response.currencyType, response.moneyDelta, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
