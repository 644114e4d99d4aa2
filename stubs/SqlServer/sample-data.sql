-- Sample data for the SQL Server stand-in: centre 101 (App.config's Username) with five candidates in
-- the morning shift and ten in the evening, a paper of each shift today and on 2026-12-01, one
-- candidate of centre 202, four morning candidates present today, and no thumbs registered.
INSERT INTO [BRAMEVIA_Slips].[dbo].[ONLINE_SLIP_PERSONALINFO_225] (FORMNO, ROLLNO, NAME, FNAME, INSTITE_NAME, FINALCENTER, SHIFT) VALUES
('F-1001', '1001', 'Ayesha Khan', 'Imran Khan', 'Govt. Girls College', '101', 'Morning'),
('F-1002', '1002', 'Bilal Ahmed', 'Naveed Ahmed', 'Govt. College', '101', 'Morning'),
('F-1003', '1003', 'Chand Bibi', 'Rashid Ali', 'Govt. Girls College', '101', 'Morning'),
('F-1004', '1004', 'Danish Iqbal', 'Zafar Iqbal', 'City Academy', '101', 'Morning'),
('F-1005', '1005', 'Erum Shah', 'Tariq Shah', 'City Academy', '101', 'Morning'),
('F-2001', '2001', 'Faisal Mehmood', 'Arif Mehmood', 'Govt. College', '101', 'Evening'),
('F-2002', '2002', 'Ghazala Parveen', 'Sadiq Hussain', 'Govt. Girls College', '101', 'Evening'),
('F-2003', '2003', 'Hamza Tariq', 'Tariq Javed', 'City Academy', '101', 'Evening'),
('F-2004', '2004', 'Iqra Nawaz', 'Nawaz Sharif', 'Govt. Girls College', '101', 'Evening'),
('F-2005', '2005', 'Junaid Akhtar', 'Akhtar Ali', 'Govt. College', '101', 'Evening'),
('F-2006', '2006', 'Kiran Saleem', 'Saleem Raza', 'City Academy', '101', 'Evening'),
('F-2007', '2007', 'Luqman Haider', 'Haider Abbas', 'Govt. College', '101', 'Evening'),
('F-2008', '2008', 'Mahnoor Aslam', 'Aslam Butt', 'Govt. Girls College', '101', 'Evening'),
('F-2009', '2009', 'Noman Qureshi', 'Jamil Qureshi', 'City Academy', '101', 'Evening'),
('F-2010', '2010', 'Omer Farooq', 'Farooq Azam', 'Govt. College', '101', 'Evening'),
('F-9001', '9001', 'Parvez Alam', 'Alam Din', 'Model School', '202', 'Morning');

INSERT INTO [BRAMEVIA_Slips].[dbo].[ONLINE_SLIP_DETAIL_225] (ROLLNO, PAPER, DETAILEDCODE, DETAILEDCODEDESCR, PAPERDATE, REPORTINGTIME, PAPERTIME)
SELECT ROLLNO, 'ENG-101', 'E101', 'English', CAST(GETDATE() AS DATE), '08:30 AM', '09:00 AM'
FROM [BRAMEVIA_Slips].[dbo].[ONLINE_SLIP_PERSONALINFO_225] WHERE SHIFT = 'Morning';
INSERT INTO [BRAMEVIA_Slips].[dbo].[ONLINE_SLIP_DETAIL_225] (ROLLNO, PAPER, DETAILEDCODE, DETAILEDCODEDESCR, PAPERDATE, REPORTINGTIME, PAPERTIME)
SELECT ROLLNO, 'MTH-201', 'M201', 'Mathematics', CAST(GETDATE() AS DATE), '01:30 PM', '02:00 PM'
FROM [BRAMEVIA_Slips].[dbo].[ONLINE_SLIP_PERSONALINFO_225] WHERE SHIFT = 'Evening';
INSERT INTO [BRAMEVIA_Slips].[dbo].[ONLINE_SLIP_DETAIL_225] (ROLLNO, PAPER, DETAILEDCODE, DETAILEDCODEDESCR, PAPERDATE, REPORTINGTIME, PAPERTIME)
SELECT ROLLNO, 'URD-102', 'U102', 'Urdu', '2026-12-01', '08:30 AM', '09:00 AM'
FROM [BRAMEVIA_Slips].[dbo].[ONLINE_SLIP_PERSONALINFO_225] WHERE SHIFT = 'Morning';
INSERT INTO [BRAMEVIA_Slips].[dbo].[ONLINE_SLIP_DETAIL_225] (ROLLNO, PAPER, DETAILEDCODE, DETAILEDCODEDESCR, PAPERDATE, REPORTINGTIME, PAPERTIME)
SELECT ROLLNO, 'PHY-202', 'P202', 'Physics', '2026-12-01', '01:30 PM', '02:00 PM'
FROM [BRAMEVIA_Slips].[dbo].[ONLINE_SLIP_PERSONALINFO_225] WHERE SHIFT = 'Evening';

INSERT INTO Attendance (RollNo, AttendanceDate, AttendanceTime)
SELECT ROLLNO, CAST(GETDATE() AS DATE), GETDATE()
FROM [BRAMEVIA_Slips].[dbo].[ONLINE_SLIP_PERSONALINFO_225] WHERE ROLLNO IN ('1001', '1002', '1003', '1004');
GO
