/*
 * Brings the TPGE_Cal database up to date on a local SQL Server Express instance. Main opens one
 * connection through the nested dbAccess helper, sets session options, then checks the Cal_DME
 * table and rebuilds it if it is absent or does not have five columns. It then creates or alters
 * the get025Code table-valued function, whose text is assembled line by line in a StringBuilder
 * and sent as one batch. dbAccess reports its own SQL errors to the console and does not throw.
 * Every statement in Main runs in order on that one open connection.
 */
using System;
using System.Data;
using System.Data.SqlClient; 
using System.IO; 
using System.Text;

namespace CalDbUpdate
{
    /// <summary>
    /// Console entry class; all database work goes through the private dbAccess instance that Main
    /// creates.
    /// </summary>
    class C_CalDbUpd 
    {
        /// <summary>
        /// Writes the message plus an extra CRLF, so a blank line follows it on the console.
        /// </summary>
        void SequenceComments(String msg)
        {
            Console.WriteLine(msg + "\r\n");
        }

        /// <summary>
        /// Runs the update once, top to bottom. Each step depends on the session state and schema
        /// left by the steps before it.
        /// </summary>
        static void Main(string[] args)
        {
            // The constructor opens the connection at once; if that fails, the error is printed
            // and the later calls run against a closed connection.
            dbAccess db = new dbAccess();
            Console.WriteLine("Start TPGE_Cal update");
            // Every later command uses the same SqlConnection, so the USE and SET options below
            // stay in effect for the whole session.
            db.execSql("USE [TPGE_Cal]");
            // SQL Server stores the ANSI_NULLS and QUOTED_IDENTIFIER settings with a function when
            // it is created or altered, so these must be set before the function batch runs.
            db.execSql("SET ANSI_NULLS ON");
            db.execSql("SET QUOTED_IDENTIFIER ON");
            try{
                //check if the table to create exists and if its definition isn't correct
                DataTable tbl = db.querySql("SELECT object_id FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Cal_DME]') AND type in (N'U')");
                // Stays 0 when the table does not exist, and the create condition below relies on
                // that value.
                int columnNum = 0;
                DataTable countTable;
                // querySql returns null when the query yields no rows, so a non-null result means
                // the object_id lookup found a user table named Cal_DME.
                if(tbl != null)//table exists
                {
                    // count(*) always returns one row, which holds the number of columns recorded
                    // for Cal_DME.
                    countTable = db.querySql("SELECT count(*) FROM information_schema.columns WHERE table_name = 'Cal_DME'");
                    if(countTable != null)
                    {
                        // SQL Server returns count(*) as int, so the boxed value unboxes straight
                        // to int.
                        columnNum = (int)countTable.Rows[0][0];
                    }
                    // Any column count other than the five defined below counts as a wrong
                    // definition, and the table is dropped with all its rows.
                    if(columnNum != 5)
                    {
                        db.execSql("DROP TABLE [dbo].[Cal_DME]");
                    }                    
                }
                //Create a new table if it doesn't exist or its definition isn't correct
                if((tbl == null) || (columnNum != 5))
                {
                    // Runs when the table was missing or has just been dropped, so after this step
                    // Cal_DME has exactly the five columns below and no rows.
                    StringBuilder s = new StringBuilder();
                    s.AppendLine("CREATE TABLE [dbo].[Cal_DME](");
                    s.AppendLine("[pwrRng] [int] NOT NULL,");
	                s.AppendLine("[Port] [int] NOT NULL,");
	                s.AppendLine("[Gen] [int] NOT NULL,");
	                s.AppendLine("[Freq] [int] NOT NULL,");
	                s.AppendLine("[dB] [float] NULL,");
                    s.AppendLine(" CONSTRAINT [PK_Cal_DME_1] PRIMARY KEY CLUSTERED (");
	                s.AppendLine("[pwrRng] ASC,");
	                s.AppendLine("[Port] ASC,");
	                s.AppendLine("[Gen] ASC,");
	                s.AppendLine("[Freq] ASC");
                    // The clustered primary key spans pwrRng, Port, Gen and Freq, so each
                    // combination of those four holds at most one dB value.
                    s.AppendLine(")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]");
                    s.AppendLine(") ON [PRIMARY]");
                    // CREATE TABLE is sent as one multi-line string; the AppendLine line breaks
                    // are only whitespace to SQL.
                    db.execSql(s.ToString());
                }
                //create or alter the Get025Code function
                tbl = db.querySql("SELECT object_id FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Get025Code]') AND type in (N'TF')");
                // The T-SQL comment header goes into the same batch ahead of CREATE or ALTER. That
                // is allowed because CREATE FUNCTION only has to be the first statement, and
                // comments are not statements.
                StringBuilder aux = new StringBuilder();
                aux.AppendLine("-- Author:		Jane Doe");
                aux.AppendLine("-- Create date: 5/5/2015");
                aux.AppendLine("-- Description:	Returns the 0.25 dB coarse and fine codes, as well as ");
                aux.AppendLine("--				the full code, for convenience in invoking cmd 0x5402, and");
                aux.AppendLine("--				the expected Power.");
                aux.AppendLine("--				If the Cal_DME table doesn''t exist, the record in DME table is not found,");
                aux.AppendLine("--				the requested frequency is 978, 1030 or 1090 or, then the");
                aux.AppendLine("--				table Cal__ExtPwrRng will be queried.");
                aux.AppendLine("-- =============================================");
                // tbl now holds the result of the lookup for a table-valued function ('TF'). ALTER
                // is used when it exists so that permissions on it are kept, and CREATE when it
                // does not.
                if(tbl == null)
                {
                    aux.AppendLine("CREATE FUNCTION [dbo].[get025Code] ");
                }
                else
                {
                    aux.AppendLine("ALTER FUNCTION [dbo].[get025Code] ");
                }
                aux.AppendLine("(");
                aux.AppendLine("	@port int,");
                aux.AppendLine("	@gen int,");
                aux.AppendLine("	@sw int,");
                aux.AppendLine("	@f int,");
                aux.AppendLine("	@dB as float");
                aux.AppendLine(")");
                aux.AppendLine("RETURNS @codes TABLE");
                aux.AppendLine("(");
                aux.AppendLine("	Coarse int not null,");
                aux.AppendLine("	fine int not null,");
                aux.AppendLine("	sw int not null,");
                aux.AppendLine("	fullCode int not null,");
                aux.AppendLine("	dB float null");
                aux.AppendLine(")");
                aux.AppendLine("AS");
                aux.AppendLine("BEGIN");

                //calculate the standard power, ie, dB is rounded to a 0.25 dB quantum
                aux.AppendLine("	declare @pwr float ");
                // Quantizes the requested level to 0.25 dB steps; for example @dB = -37.1 gives
                // -148.4 quarter steps, rounded to -148, so @pwr = -37.0.
                aux.AppendLine("	set @pwr =  round(@dB/0.25,0)*0.25");
                //an exact lookup is only done for the frequencies 978, 1030, and 1090
                aux.AppendLine("	declare @exact int");
                // Only the three standard frequencies get a direct lookup at the requested
                // frequency; any other @f goes straight to the nearest-frequency path.
                aux.AppendLine("	set @exact = case when (@f = 978) or (@f = 1030) or (@f = 1090) then 1 else 0 end");
                aux.AppendLine("--		set @exact = case when (@f = 1090) then 1 else 0 end");
                aux.AppendLine("");
                //get the exact requested fullcode, if exact is true,
                aux.AppendLine("	if (@exact = 1)");
                aux.AppendLine("	begin");
                aux.AppendLine("		insert @codes");
                aux.AppendLine("			select top 1 setting/256 as coarse, setting & 0xFF as fine, sw, setting as fullcode, reading as dB from Cal_ExtPwrRng");
                aux.AppendLine("				where port = @port and gen = @gen and pwr = @pwr and freq = @f and sw = @sw");
                // @@ROWCOUNT is checked right after the insert, so the function returns only when
                // a row was actually found. Otherwise control falls through to the
                // nearest-frequency path.
                aux.AppendLine("		if(@@ROWCOUNT > 0)");
                aux.AppendLine("			return");
                aux.AppendLine("	end");
                //if exact value is not found, get the closest value in TPGE_Cal database,
                //from the table Cal_ExtPwrRng
                //Identify the nearest frequency for the calibration data. 
                aux.AppendLine("	declare @FLast int");
                aux.AppendLine("--	IF NOT EXISTS (select * from Cal_ExtPwrRng where port = 0 and gen = @gen and pwr = @pwr and freq = 1222 and sw = @sw)");
                aux.AppendLine("--		set @FLast = 1090");
                aux.AppendLine("--	else");
                // Only the 1090 assignment is live, so @FLast is always 1090 here.
                aux.AppendLine("	set @FLast = 1090");
                aux.AppendLine("		");
                aux.AppendLine("	declare @f0 int");
                aux.AppendLine("--	set @f0 = 1090");
                // Maps @f to the nearest standard frequency. For example, 1000 gives 978, 1050
                // gives 1030, 1100 gives 1090, and 1200 falls to @FLast (1090).
                aux.AppendLine("	set @f0 = case	when @f < 1004 then 978 ");
                aux.AppendLine("					when ((@f >= 1004) and (@f <= 1060)) then 1030 ");
                aux.AppendLine("					when ((@f > 1060) and (@f < 1180)) then 1090 ");
                aux.AppendLine("						else @FLast end");
                //now calculate the power correction due to frequency
                //get difference in dB due to frequency 'dB(1030) - dB(978)' and  'dB(1090) - dB(1030)', or "difference due to frequency"
                //these are the components from the table Cal_DME
                //calculate the frequency response correction
                aux.AppendLine("	declare @frqRespPort int");
                // Cal_DME rows for port 256 hold the frequency response used for the correction.
                aux.AppendLine("	set @frqRespPort = 256");
                aux.AppendLine("	declare @B1 float");
                aux.AppendLine("	set @B1 = 100.0");
                // A SELECT that assigns to a variable leaves it unchanged when no row matches, so
                // 100.0 remains as the marker for a missing response value.
                aux.AppendLine("	select @B1 = dB from Cal_DME ");
                aux.AppendLine("		where port = @frqRespPort and freq = @f0 and pwrRng = @sw and gen = @gen");
                aux.AppendLine("	declare @B2 float");
                aux.AppendLine("	set @B2 = 100.0");
                aux.AppendLine("	select @B2 = dB from Cal_DME ");
                aux.AppendLine("		where port = @frqRespPort and freq = @f and pwrRng = @sw and gen = @gen");
                // Without Cal_DME, or without a response value at @f0 or at @f, no frequency
                // correction is possible. The row for @f0 at the uncorrected @pwr is returned as
                // it stands.
                aux.AppendLine("	IF (NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Cal_DME]') AND type in (N'U'))) OR (@B1 = 100.0) OR (@B2 = 100.0)");
                aux.AppendLine("	BEGIN");
                aux.AppendLine("--		set @f0 = case when @f0 = 1222 then 1090 end");
                aux.AppendLine("		insert @codes");
                aux.AppendLine("			select top 1 setting/256 as coarse, setting & 0xFF as fine, sw, setting as fullcode, reading as dB from Cal_ExtPwrRng");
                aux.AppendLine("				where port = @port and gen = @gen and pwr = @pwr and freq = @f0 and sw = @sw");
                aux.AppendLine("		return");
                aux.AppendLine("	END");
                aux.AppendLine("	declare @ddB float");
                // Response difference between the requested frequency and the reference @f0; the
                // target at @f0 is shifted by this amount.
                aux.AppendLine("	set @ddB = @B2 - @B1 -- power difference due to frequency.");
                //calculate the required power using as a reference the frequency, ie, frequency @f0
                aux.AppendLine("	set @pwr =  round((@dB-@ddB)/0.25,0)*0.25");
                // The level is quantized again after removing @ddB. For example, @dB = -30, @ddB =
                // -1.3 gives -28.7, which rounds to 115 steps, so @pwr = -28.75.
                aux.AppendLine("			declare @att int");
                aux.AppendLine("	declare @hlimit float");
                //get the upper limits depending on the attenuator selected and then check
                //if the required power is not above the upper limit of power range,
                //however, the new power is calculated with the reference of the previous range,
                //i,e, f0 - 4MHz
                aux.AppendLine("	set @hlimit = case when (@sw = 0) then -20.0 when (@sw = 1) then 5.0 else -40.0 end");
                // At or above the upper level, the correction is redone against the next standard
                // frequency @f00, keeping @B2 from @f.
                aux.AppendLine("	if(@pwr >= @hlimit)");
                aux.AppendLine("	begin--Required power if greater than the the highest one in the table for @f0");
                aux.AppendLine("		--Check if the table for the next standard frequency");
                aux.AppendLine("		declare @f00 int");
                // 978 moves up to 1030; every other @f0 uses @FLast.
                aux.AppendLine("		set @f00 = case when @f0 = 978 then 1030 else @FLast end");
                aux.AppendLine("		select @B1 = dB from Cal_DME ");
                aux.AppendLine("			where port = @frqRespPort and freq = @f00 and pwrRng = @sw and gen = @gen");
                //calculate the frequency response correction
                aux.AppendLine("--		select @B1 = avg(dB) from Cal_DME");
                aux.AppendLine("--			where pwrRng = 0 and gen = 0 and port = 256 and (freq > (@f00 - 4)) and (freq < (@f00 + 4))");
                // If Cal_DME has no row for @f00, @B1 keeps its earlier value, so @ddB is
                // unchanged.
                aux.AppendLine("		set @ddB = @B2 - @B1");
                //check what the new refernece power should be, if frequency is above
                //a given power range of the table for the nominal values at @f0 and the frequency at @f 
                //and then calculate the new reference power value
                aux.AppendLine("		--if ((@ddB < -5.5) and (@f0 < @FLast))");
                // Recomputed with the new @ddB; the next check decides whether a stored row at
                // @f00 can be used directly.
                aux.AppendLine("		set @pwr =  round((@dB-@ddB)/0.25,0)*0.25");
                aux.AppendLine("		If (@pwr <= @hLimit)");
                aux.AppendLine("		begin--The Cal_ExtPwrRng table may be queried");
                aux.AppendLine("			insert @codes");
                // The returned dB is the stored reading plus the response difference, giving the
                // expected level at @f.
                aux.AppendLine("				select top 1 setting/256 as coarse, setting & 0xFF as fine, sw, setting as fullcode, (reading + @ddB) as dB from Cal_ExtPwrRng");
                aux.AppendLine("					where port = 0 and gen = @gen and pwr = @pwr and freq = @f00 and sw = @sw");
                aux.AppendLine("		end	");
                aux.AppendLine("		ELSE --Still to high");
                aux.AppendLine("		begin");
                aux.AppendLine("			declare @fine int");
                aux.AppendLine("			declare @coarse int");
                aux.AppendLine("			declare @ddBround float");
                aux.AppendLine("			declare @reading float");
                // Starts from the stored setting at the upper level and reference frequency, then
                // shifts the code by the remaining difference.
                aux.AppendLine("			select top 1 @coarse = setting/256, @fine = setting & 0xFF, @reading = reading from Cal_ExtPwrRng");
                aux.AppendLine("				where port = 0 and gen = @gen and pwr = @hLimit and freq = @f0 and sw = @sw");
                aux.AppendLine("			--calculate the extra power that's needed for compensating the frequency seffect");
                // Remaining difference quantized to 0.25 dB. For example, @pwr = -18.5 and
                // @reading = -20.1 give 1.6, which rounds to 6 steps, or 1.5.
                aux.AppendLine("			set @ddBround = round((@pwr-@reading)/0.25,0)*0.25 ");
                // Splits the step count into fine and coarse parts: 1.5 dB is 6 steps, so fine
                // drops by 6 % 4 = 2 and coarse by the integer part, 1.
                aux.AppendLine("			select @fine = @fine - cast(round(@ddBround/0.25,0) as int) % 4,");
                aux.AppendLine("					@coarse = @coarse - Cast(@ddBround as int)");
                // The loops below treat 4 fine units as one coarse unit and move value between the
                // two to bring coarse into 0..63 and fine into 0..127.
                aux.AppendLine("			while (@fine < 0)");
                aux.AppendLine("			Begin");
                aux.AppendLine("				set @fine = @fine + 4");
                aux.AppendLine("				set @coarse = @coarse - 1");
                aux.AppendLine("			End");
                aux.AppendLine("			while (@Coarse < 0)");
                aux.AppendLine("			Begin");
                aux.AppendLine("				set @fine = @fine - 4");
                aux.AppendLine("				set @coarse = @coarse + 1");
                aux.AppendLine("			End");
                aux.AppendLine("			while (@fine > 127)");
                aux.AppendLine("			Begin");
                aux.AppendLine("				set @fine = @fine - 4");
                aux.AppendLine("				set @coarse = @coarse + 1");
                aux.AppendLine("			End");
                // Runs after the fine checks; bringing coarse down here adds 4 to fine for each
                // step.
                aux.AppendLine("			while (@Coarse > 63)");
                aux.AppendLine("			Begin");
                aux.AppendLine("				set @fine = @fine + 4");
                aux.AppendLine("				set @coarse = @coarse - 1");
                aux.AppendLine("			End");
                // fullCode is rebuilt as coarse*256 plus the low byte of fine. The expected dB
                // adds the quantized shift and the frequency difference to the stored reading.
                aux.AppendLine("			insert @codes Values( @coarse, @fine, @sw, (@coarse*256 + (@fine & 0xFF)), (@Reading + @ddBround + @ddB ))");
                aux.AppendLine("		end");
                aux.AppendLine("	end");
                aux.AppendLine("	else");
                aux.AppendLine("	begin");
                //check if lower power limit is not exceed
                aux.AppendLine("		declare @Llimit float");
                // Lower level per range selector: 0 gives -90, 1 gives -65, and any other value
                // gives -110.
                aux.AppendLine("		set @Llimit = case when (@sw = 0) then -90.0 when (@sw = 1) then -65.0 else -110.0 end");
                // Below the lower level, the row at the lower level is inserted first and then
                // adjusted in place by the missing amount.
                aux.AppendLine("		if(@pwr < @Llimit)");
                aux.AppendLine("		begin");
                aux.AppendLine("			insert @codes");
                aux.AppendLine("				select top 1 setting/256 as coarse, setting & 0xFF as fine, sw, setting as fullcode, reading as dB from Cal_ExtPwrRng");
                aux.AppendLine("					where port = 0 and gen = @gen and pwr = @Llimit and freq = @f0 and sw = @sw");
                // Positive amount below the lower level, in 0.25 dB steps.
                aux.AppendLine("			set @ddBround = round((@Llimit - @pwr)/0.25,0)*0.25");
                // Reads back the coarse and fine just inserted into @codes and adds the step
                // remainder to fine and the whole dB to coarse.
                aux.AppendLine("			select @fine = fine + cast(@ddBround/0.25 as int) % 4,");
                aux.AppendLine("					@coarse = coarse + Cast(@ddBround as int) from @codes");
                aux.AppendLine("			--attenuator frq. response correction");
                // Attenuation estimate in coarse units, counting 4 fine units as one coarse unit.
                aux.AppendLine("			set @att = @coarse + @fine/4");
                aux.AppendLine("			if (@att > 62) And (@f > 1090) --and (@fLast = 1090)");
                // Integer-only correction that applies only above 1090 with @att over 62. For
                // example, @f = 1200 and @att = 90 give 110*784*4 = 344960, then 12320, then 100,
                // then 3, so fine drops by 3.
                aux.AppendLine("					set @fine = @fine - ((@f - 1090)*(@att - 62)*(@att - 62)*4)/28/123/28");
                aux.AppendLine("");
                aux.AppendLine("			while (@fine < 0)");
                aux.AppendLine("			Begin");
                aux.AppendLine("				set @fine = @fine + 4");
                aux.AppendLine("				set @coarse = @coarse - 1");
                aux.AppendLine("			End");
                aux.AppendLine("			while (@Coarse > 63)");
                aux.AppendLine("			Begin");
                aux.AppendLine("				set @fine = @fine + 4");
                aux.AppendLine("				set @coarse = @coarse - 1");
                aux.AppendLine("			End");
                aux.AppendLine("			while (@fine > 127)");
                aux.AppendLine("			Begin");
                aux.AppendLine("				set @fine = @fine - 4");
                aux.AppendLine("				set @coarse = @coarse + 1");
                aux.AppendLine("			End");
                aux.AppendLine("			while (@Coarse < 0)");
                aux.AppendLine("			Begin");
                aux.AppendLine("				set @fine = @fine - 4");
                aux.AppendLine("				set @coarse = @coarse + 1");
                aux.AppendLine("			End");
                // Updates the single row in @codes, so the returned code and dB reflect the
                // shifted setting.
                aux.AppendLine("			update @codes set	coarse = @coarse, fine = @fine,");
                aux.AppendLine("								fullcode = @coarse*256 + (@fine & 0xFF),");
                aux.AppendLine("								dB = dB + @ddB - @ddBRound ");
                aux.AppendLine("		end");
                aux.AppendLine("		else");
                aux.AppendLine("		begin");
                aux.AppendLine("			declare @fullcode int");
                // In-range case: the stored row at the quantized @pwr and @f0 supplies the code,
                // and @dB is reused to hold the expected level, reading + @ddB.
                aux.AppendLine("			select top 1 @coarse = setting/256, @fine = setting & 0xFF, @fullcode = setting , @dB =(reading + @ddB) from Cal_ExtPwrRng");
                aux.AppendLine("				where port = 0 and gen = @gen and pwr = @pwr and freq = @f0 and sw = @sw");
                aux.AppendLine("			--attenuator frq. response correction");
                // The same attenuation estimate and correction as the below-range branch, applied
                // to the stored code.
                aux.AppendLine("			set @att = @coarse + @fine/4");
                aux.AppendLine("			if (@att > 62) And (@f > 1090)-- and (@fLast = 1090)");
                aux.AppendLine("			begin");
                aux.AppendLine("--				if(@f < 1090)");
                aux.AppendLine("--					set @fine = @fine + ((1090 - @f)*(@att - 62)*7)/28/112");
                aux.AppendLine("--				else");
                aux.AppendLine("--				if");
                aux.AppendLine("					--set @fine = @fine - ((@f - 1090)*(@att - 62)*3)/28/123");
                // Integer division at each step truncates small products to 0, so the correction
                // only changes fine for large offsets.
                aux.AppendLine("					set @fine = @fine - ((@f - 1090)*(@att - 62)*(@att - 62)*4)/28/123/28");
                aux.AppendLine("				while (@fine > 127)");
                aux.AppendLine("				Begin");
                aux.AppendLine("					set @fine = @fine - 4");
                aux.AppendLine("					set @coarse = @coarse + 1");
                aux.AppendLine("				End");
                // fullCode is rebuilt only when the correction ran; otherwise the stored setting
                // is returned as it is.
                aux.AppendLine("				set @fullcode = @coarse*256 + (@fine & 0xFF)");
                aux.AppendLine("			end");
                // Inserts exactly one row built from the assigned variables.
                aux.AppendLine("			insert @codes values(@coarse, @fine, @sw, @fullcode, @dB)");
                aux.AppendLine("--				select top 1 setting/256 as coarse, setting & 0xFF as fine, sw, setting as fullcode, (reading + @ddB) as dB from Cal_ExtPwrRng");
                aux.AppendLine("--					where port = 0 and gen = @gen and pwr = @pwr and freq = @f0 and sw = @sw");
                aux.AppendLine("		end");
                aux.AppendLine("	end");
                aux.AppendLine("	return");
                aux.AppendLine("end");

                // The whole function is sent as a single batch, as CREATE or ALTER FUNCTION
                // requires.
                db.execSql(aux.ToString());
                // execSql and querySql catch and print their own SQL errors, so this message is
                // reached whenever Main itself does not throw.
                Console.Write("TPGE_Cal update successful, hit enter to exit");
            } catch(Exception exce) {
                // Catches exceptions raised in Main's own code, such as the unboxing of the column
                // count, and prints the message.
                Console.Write("Update failed: " + exce.Message + " - ERROR\r\n");
            }
        }

        /// <summary>
        /// Minimal wrapper around one SqlConnection that turns queries into DataTables and prints
        /// errors instead of throwing them.
        /// </summary>
        private class dbAccess
        {
            /// <summary>
            /// Holds the reader of the query in progress so that Close can close it; querySql sets
            /// it to null once it has read the reader.
            /// </summary>
            public SqlDataReader m_dr;
            /// <summary>
            /// Created with the object; its connection string is set and the connection is opened
            /// in the constructor.
            /// </summary>
            public SqlConnection m_cn = new SqlConnection();

            /// <summary>
            /// Connects to the local SQLEXPRESS instance with Windows authentication. If that
            /// fails, the error is printed and the object stays usable, but with a closed
            /// connection.
            /// </summary>
            public dbAccess()
            {
                try
                {
                    // Initial Catalog already selects TPGE_Cal; the USE in Main repeats that
                    // choice on the same session.
                    m_cn.ConnectionString = "Data Source=.\\SQLEXPRESS;Initial Catalog=TPGE_Cal;Trusted_Connection=Yes";
                    m_cn.Open();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message + " - ERROR\r\n");
                }
            }

            /// <summary>
            /// Closes any open reader before the connection, because a connection with an open
            /// reader cannot run other commands.
            /// </summary>
            public void Close()
            {
                if (m_dr != null)
                {
                    m_dr.Close();
                }
                if (m_cn != null)
                {
                    m_cn.Close();
                }
            }

            /// <summary>
            /// Returns the affected row count from ExecuteNonQuery, which is -1 for statements such
            /// as USE, SET or CREATE. It returns 0 when the command throws.
            /// </summary>
            public int execSql(String sqlCmd)
            {
                int retVal = 0;
                try
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = m_cn;
                    cmd.CommandText = sqlCmd;
                    // Any SQL error is caught below and printed, so callers cannot tell a failure
                    // from a zero count.
                    retVal = cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message + " - ERROR\r\n");
                }
                return retVal;
            }

            /// <summary>
            /// Copies the whole result of a query into a DataTable. It returns null both when there
            /// are no rows and when the query fails, and Main treats null as "not found".
            /// </summary>
            public DataTable querySql(String sqlQuery)
            {
                try
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = m_cn;
                    cmd.CommandText = sqlQuery;
                    // CommandTimeout is in seconds, so this allows very long-running queries.
                    cmd.CommandTimeout = 300000;
                    // The reader is stored in m_dr so that Close can find it if the copy does not
                    // finish.
                    m_dr = cmd.ExecuteReader();
                    // Without rows no table is built, and null is returned below.
                    if (m_dr.HasRows)
                    {
                        DataTable retVal = new DataTable();
                        for (int i = 0; i < m_dr.FieldCount; ++i)
                        {
                            // Columns take their names and CLR types from the reader, so values
                            // copied below keep their types, such as int for count(*).
                            retVal.Columns.Add(m_dr.GetName(i), m_dr.GetFieldType(i));
                        }

                        while (m_dr.Read())
                        {
                            Object[] row = new Object[m_dr.FieldCount];
                            for (int j = 0; j < m_dr.FieldCount; ++j)
                            {
                                row[j] = m_dr[j];
                            }
                            retVal.Rows.Add(row);
                        }
                        // The reader must be closed before the connection can run the next
                        // command.
                        m_dr.Close();
                        m_dr = null;
                        return retVal;
                    }
                    // Empty result: the reader is closed the same way before null is returned.
                    m_dr.Close();
                    m_dr = null;
                    return null;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message + " - ERROR\r\n");
                }
                // Reached only after an exception that has already been printed.
                return null;
            }

            /// <summary>
            /// Formats a DataTable as text: a tab-separated header line, then one tab-separated
            /// line per row, each ended with CRLF.
            /// </summary>
            public static String tblToString(DataTable t)
            {
                StringWriter stringWriter = new StringWriter();
                //Write column names
                String tab = "\t";
                foreach (DataColumn c in t.Columns)
                {
                    stringWriter.Write(c.ColumnName + tab);
                }
                String retVal = stringWriter.ToString();
                // Drops the trailing tab. With no columns the string is empty, so nothing is cut
                // and only CRLF follows.
                if (retVal.Length >= tab.Length)
                {
                    retVal = retVal.Substring(0, retVal.Length - tab.Length);
                }
                retVal += "\r\n";

                String aux;
                // A fresh StringWriter for each row keeps earlier rows out of the text. DBNull
                // values print as empty fields.
                foreach (DataRow r in t.Rows)
                {
                    stringWriter = new StringWriter();
                    foreach (DataColumn c in t.Columns)
                    {
                        stringWriter.Write(r[c].ToString() + tab);
                    }
                    aux = stringWriter.ToString();
                    if (aux.Length >= tab.Length)
                    {
                        aux = aux.Substring(0, aux.Length - tab.Length);
                    }
                    retVal += aux;
                    retVal += "\r\n";
                }
                return retVal;
            }

        }
    }
}
